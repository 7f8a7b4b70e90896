/*
 * Declares the game's shared state as fields with starting values for the intro, fight, shop,
 * codes menu, storyline, credits and extra-game screens, and sets up the game window and its
 * startup. The constructor asks for a 1280x720 back buffer, points content loading at the Content
 * folder and registers gamer services. Initialize then resets a counter and the menu choice,
 * rebuilds two fading colors from their alpha fields and sets music volume before handing off to
 * the base class.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace punchTHATface
{
    public partial class Game1 : Game
    {
        bool intromode = true;

        List<Enemies> enemylist = new List<Enemies>();

        //Introduction Animations.
        int gndlogoalpha = 2;
        int gndlogoincrease = 1;
        /// <summary>
        /// The alpha of 0 here does not last: Initialize rebuilds this color with gndlogoalpha, so
        /// the logo starts at alpha 2.
        /// </summary>
        Color gndlogocolor = new Color(255, 255, 255, 0);
        /// <summary>
        /// Like the other positions in this file, this is in pixels on the 1280x720 back buffer the
        /// constructor requests.
        /// </summary>
        Vector2 gndlogolocation = new Vector2(370, 250);

        int armanimationframe = -1;
        Vector2 brutalarmlocation = new Vector2(325, 485);
        Vector2 brutalarmlocation2 = new Vector2(625, 285);

        Vector2 brutalfacelocation = new Vector2(800, 200);
        Vector2 brutaleyelocation = new Vector2(800, 200);
        Vector2 brutalnoselocation = new Vector2(800, 200);
        Vector2 brutalmouthlocation = new Vector2(800, 200);

        Vector2 hitthatfacelogolocation = new Vector2(200, 200);
        Vector2 askforstartlocation = new Vector2(470, 620);

        //Fight Mechanism.       
        int currentmenurow = 1;
        int currentmenucolumn = 1;

        /// <summary>
        /// Also rebuilt in Initialize from enemycombatantalpha, so the starting alpha is 2, not 0.
        /// </summary>
        Color enemycombatantcolor = new Color(255, 255, 255, 0);
        int enemycombatantalpha = 2; //Fading Level
        int enemycombatantincrease = 3; //Fading Speed

        int brutaldamage = 350;

        int enemycombatantstrength = 1;
        int playerstrength = 60;

        int currentstage = 1;
        /// <summary>
        /// These thresholds rise in order: 640, 920 and 1200 all sit below the 1400 limit.
        /// </summary>
        int brutallimit = 1400;
        int brutaldamagerank1 = 640;
        int brutaldamagerank2 = 920;
        int brutaldamagerank3 = 1200;

        int brutalfactor = 120;

        Color stagecolor = Color.Green;
        int stagelifestart = 120;

        int fightpurse = 500;
        int loserpurse = 200;

        //Shop
        int shopmenuchoice = 1;
        int shopitemprice = 5000;
        int shopmenuitemcount = 4;
        int unlockdisplayX = 900;

        //Codes Menu.
        int codemenuchoice = 5;
        int codemenurow = 2;
        int codemenucolumn = 2;
        string codegeneratedisplay = "";
        string codekeydisplay = "";
        Color codekeycolor = Color.White;
        /// <summary>
        /// Holds 25 digits, the same length as systemgeneratedcode.
        /// </summary>
        int[] codemenuenteredcode = {3,1,4,1,5,9,2,6,5,3,5,8,9,7,9,3,2,3,8,4,6,2,6,4,3};

        Color shiftingcolor = new Color(255, 0, 0);
        /// <summary>
        /// Starts equal to the red channel of shiftingcolor, so the int and the color begin in
        /// step.
        /// </summary>
        int shiftcolorR = 255;
        Color backgroundcolor = new Color(0, 0, 0);

        List<Stars> starlist = new List<Stars>();
        Random rndnumber = new Random();

        //Storyline Screen with Images
        string fighttext2 = "             LOCKED\r\n(purchase from store)";

        //Achievements.
        int achieveabledisplayX = 100;
        Color achievetextcolor = new Color(255, 0, 0);
        int achievelocationX = 100;
        int achievelocationY = 100;
        string achievetext2 = "----- to be revealed!";

        int pathsunlocked = 1;
        int weaponsunlocked = 1;
        string stagename = "Hard Knocks";
        string stagenumber = "Stage One";
        int facegraphictoload = 1;

        Color enemyeyecolor = Color.White;
        int enemyfacedirection = 4;
        int enemyfacemovefactor = 8;
        int enemytimetoattack = 120;
        int enemyattackpower = 200;
        int enemyattacktimetocomplete = 60;
        Random randomattack = new Random();
        int enemyattackdirection = 4;
        int enemyattackdisplaylocationX = 200;
        int playerleftattackX = 600;
        int playerrightattackX = 800;

        //Storyline Screens
        int stagenamelocationX = 400;
        int stagepicturelocationX = 500;
        /// <summary>
        /// -1280 is minus the back-buffer width, so this starts one full screen width left of zero.
        /// </summary>
        int clouds2locationX = -1280;

        Color endingcolor = new Color(195,87,255);
        /// <summary>
        /// These three ints start equal to the channels of endingcolor above.
        /// </summary>
        int endingcolorR = 195;
        int endingcolorG = 87;
        int endingcolorB = 255;

        /// <summary>
        /// 1300 is past the 1280 right edge, so this starts just off screen.
        /// </summary>
        int dudefallinglocationX = 1300;
        int dudefallinganimationframe = 1;

        /// <summary>
        /// Also starts past the right edge; credit2scrollX starts inside the screen.
        /// </summary>
        int credit1scrollX = 1300;
        int credit2scrollX = 450;

        string credit1 = "Game by : Kestrel";
        string credit2 = "";
        int credittoactivate = 1;
        int credittodisplay = 1;
        Color scrollingcolor2 = new Color(255, 0, 0);
        int scrollcolor2R = 255;

        Color scrollingcolor5 = new Color(255, 0, 0);
        int scrollcolor5R = 255;
        int scrollcolor5activecolor = 2;
        Random scrollcolor5randomgen = new Random();
        int scrollcolor5random = 100;

        //This is to activate the sound only once at the start.
        bool activatesoundonce = true;

        //Random Intros Colors.
        Color introcolor1 = new Color(0, 0, 0);
        Color introcolor2 = new Color(0, 0, 0);
        Color introcolor3 = new Color(0, 0, 0);
        Color introcolor4 = new Color(0, 0, 0);

        int stagepicturelocationY = 100;

        //Randomly Generated Codes
        int[] systemgeneratedcode = { 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2 };
        Random systemgeneratedrandom = new Random();
        /// <summary>
        /// 1300 starts past the right edge, and -300 for codedisplay2X starts past the left edge.
        /// </summary>
        int codedisplayX = 1300;
        int codedisplay2X = -300;

        string cashonhandtext = "";
        /// <summary>
        /// Each char array here starts empty, beside a text string that also starts empty.
        /// </summary>
        char[] cashonhandarray = new char[0];
        string playerstrengthtext = "";
        char[] playerstrengtharray = new char[0];

        string systemcodechecksumtext = "";
        char[] systemcodechecksumarray = new char[0];
        string systemcodechecksum2text = "";
        char[] systemcodechecksum2array = new char[0];

        string testingtext = "";
        char[] testingarray = new char[0];

        //Titlescreen for the Extra Game.
        int currentcontrolpad = 1;
        bool egtitlescreen = true;

        //Player Location X and Y and his Direction of motion
        int egplayerdirection = 6;
        int egplayerscreenlocationX = 300;
        int egplayerscreenlocationY = 300;

        //GreyMasses : Extra Game
        int egenemytimer = 30;
        int egenemyshift = 15;
        int egminspeed = 2;
        int egmaxspeed = 10;

        int egXplace = 800;
        int egYplace = 100;
        List<Enemies> egenemylist = new List<Enemies>();
        int egenemydirection = 2;
        List<Enemies> egbulletlist = new List<Enemies>();

        //Enemy Shooting Analysis.
        int egwavenumber = 1;
        List<Enemies> egenemybulletlist = new List<Enemies>();
        int egenemyfirefrequency = 90;
        Random randomenemy = new Random();

        //Player's Own Rectangle
        Rectangle egplayerbounds = new Rectangle(0,0,15,15);

        /// <summary>
        /// Starts at the same value as egenemyshift.
        /// </summary>
        int egstartingshiftspeed = 15;
        int egenemyshotspeed = 5;
        int egenemykillnumber = 5;
        int egplayerlives = 2;

        //Shield Power is set at 100.
        int egplayershieldpower = 100;

        bool egplayershieldavailable = true;

        /// <summary>
        /// Window size, content root and components are set here so they are in place before the
        /// framework creates the graphics device and calls Initialize.
        /// </summary>
        public Game1()
        {
            graphics = new GraphicsDeviceManager(this);
            // These are preferred sizes, so the graphics device manager applies them when it
            // creates the device.
            graphics.PreferredBackBufferWidth = 1280;
            graphics.PreferredBackBufferHeight = 720;
            Content.RootDirectory = "Content";

            // Adding the component in the constructor means it is set up together with the other
            // components when base.Initialize runs.
            Components.Add(new GamerServicesComponent(this));
        }

        protected override void Initialize()
        {
            // Reset before the base call, so the counter is zero before any content loads or
            // updates run.
            waitcounter = 0;
            // With gndlogoalpha at 2, this gives white at alpha 2 out of 255.
            gndlogocolor = new Color(255, 255, 255, gndlogoalpha);
            // With enemycombatantalpha at 2, this likewise gives white at alpha 2.
            enemycombatantcolor = new Color(255, 255, 255, enemycombatantalpha);

            currentmenuchoice = 1;

            // Set here, before content loads, so any song started later plays at full level.
            MediaPlayer.Volume = 1.0f; //Maximum Volume.

            // Kept last because the base call initializes the registered components and then calls
            // LoadContent, which needs the fields reset above.
            base.Initialize();
        }
    }
}
