/*
 * Declares the shared state of the Game1 partial class: the graphics objects, screen and mode
 * flags, counters and timers, running totals and purchase flags, and the textures, fonts, sound
 * effects and songs the rest of the class reads and draws. No field has an initializer, so until
 * other parts of Game1 assign them, every reference-typed field starts null, every bool false and
 * every int zero. Because the class is partial, each field here is visible to code in every other
 * Game1 part, so all screens, input handling and drawing share this one set of state.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using System.IO.IsolatedStorage;
 
namespace punchTHATface
{
    /// <summary>
    /// This is the main type for your game
    /// </summary>
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        /// <summary>
        /// Creates and configures the GraphicsDevice for the XNA Game; it has to exist before
        /// Game.Run starts or the game gets no device, and it stays null until assigned.
        /// </summary>
        GraphicsDeviceManager graphics;
        /// <summary>
        /// The SpriteBatch constructor takes a GraphicsDevice, so this can only be built once the
        /// device is available; every Draw call on it must fall between a Begin and its matching
        /// End, and a second Begin before End throws.
        /// </summary>
        SpriteBatch spriteBatch;


        int waitcounter;
        bool justpressed;
        Texture2D playerimage;
        /// <summary>
        /// Color is a struct, so before assignment this holds all-zero components, which is
        /// transparent black; with the default blend state, a sprite tinted with it draws nothing.
        /// </summary>
        Color usercolor;
        /// <summary>
        /// GamePadState is a struct, so assigning one of these to the other copies the whole
        /// snapshot; the library's button queries only report the instant of that snapshot, so two
        /// separate copies are needed for any comparison between a current and an earlier reading.
        /// </summary>
        GamePadState pad1, oldpad1;
        /// <summary>
        /// XNA's GamePad.GetState reads one controller per PlayerIndex, of which there are four,
        /// matching these four fields; unread, each holds a default state with no buttons down.
        /// </summary>
        GamePadState universalpad1, universalpad2, universalpad3, universalpad4;

        /// <summary>
        /// These are independent bools, so nothing in their types keeps them mutually exclusive; if
        /// only one screen is meant to be active at a time, the code that sets one true must also
        /// clear the others.
        /// </summary>
        bool titlescreen, getready, mainmenu, shopmenu, gameloop;
        Texture2D gndlogoimage;
        bool askforstart;
        int holdcounter;
        int titleanimationframe;

        Texture2D brutalarmimage;
        /// <summary>
        /// A SoundEffect is loaded whole into memory, and each Play call starts a separate sound
        /// that can overlap others already playing; such a sound cannot be stopped or paused later
        /// without a SoundEffectInstance.
        /// </summary>
        SoundEffect punchnoise, woooo;

        /// <summary>
        /// Together with the punched, numbered and wink fields after it, this set has the same
        /// 21-texture shape as each numbered face set further down.
        /// </summary>
        Texture2D brutalfaceimage, brutaleyeimage, brutalnoseimage, brutalmouthimage;
        Texture2D brutalfacepunchedimage, brutaleyepunchedimage, brutalnosepunchedimage, brutalmouthpunchedimage;
        Texture2D brutalface2image, brutaleye2image, brutalnose2image, brutalmouth2image;
        Texture2D brutalface3image, brutaleye3image, brutalnose3image, brutalmouth3image;
        Texture2D brutalface4image, brutaleye4image, brutalnose4image, brutalmouth4image;

        Texture2D hitthatfacelogoimage;
        Texture2D hitthatfacelogo2image;
        Texture2D hitthatfacelogo3image;
        Texture2D askforstartimage;
        Texture2D menucursorimage,menucursor2image;
        Texture2D menuselection1image,menuselection2image,menuselection3image,menuselection4image,menuselection5image;
        int currentmenuchoice;

        Texture2D enemycombatantimage,stagenumberimage,comingsoonimage;
        SoundEffect enemycombatantvoice;
        /// <summary>
        /// Unlike the SoundEffect fields, an instance can be paused, stopped or checked for its
        /// play state after it starts, but it is null until assigned, so any call on it before then
        /// throws a NullReferenceException.
        /// </summary>
        SoundEffectInstance voicesampleinstance;

        bool gamestart, readyflag;
        SoundEffect readyvoice,  punchvoice;
        Texture2D punchnoiseimage,readyvoiceimage;

        Texture2D lifebarimage;

        /// <summary>
        /// Nothing in the types stops both of these from being true at once; any rule that a round
        /// is either won or lost has to be kept by the code that sets them.
        /// </summary>
        bool winround,loseround;
        SoundEffect groan,enemycombatantvoice2;
        bool windisplay;
        SoundEffect youwin;
        bool losedisplay;
        SoundEffect enemycombatantvoice3,youlose;

        bool wink;
        SoundEffect chaching;
        Texture2D brutaleyewinkimage;
        Texture2D losedisplayimage;
        Texture2D windisplayimage;
        Texture2D shopmenuimage, shopknob1image, shopknob2image;
        Texture2D shopmenuscreenimage;

        bool crossfistmode;
        /// <summary>
        /// A SpriteFont is needed for SpriteBatch.DrawString; each field is a separately loaded
        /// font and stays null until loaded.
        /// </summary>
        SpriteFont gamefont,gamefont2,gamefont3,gamefont4,gamefont6,gamefont7;

        // stored achieveables
        int totalexciting;
        /// <summary>
        /// Like the other totals beside it, this is a signed 32-bit int: C# arithmetic is unchecked
        /// by default, so adding past 2,147,483,647 wraps to a negative number rather than
        /// throwing.
        /// </summary>
        int totalstun;
        int totaldamage;
        int totalearnings;
        int totaltimespent;
        int totalplayercash;

        /// <summary>
        /// The purchase flags run from shopitem1purchased to shopitem10purchased, split across this
        /// line, the next and a later group; all ten start false.
        /// </summary>
        bool shopitem1purchased, shopitem2purchased, shopitem3purchased, shopitem4purchased;
        bool shopitem5purchased, shopitem6purchased ;
        bool brassknucks, specialmeter, specialattack1, specialattack2, specialmeter1, specialmeter2;
        bool shoptransition;
        int specialtimer,specialtimer1, specialtimer2;
        int transitiontimer;

        // added weapons below
        Texture2D shopitem0image;
        /// <summary>
        /// Item textures run from shopitem0image through shopitem10image, eleven in all, one more
        /// than the ten purchase flags.
        /// </summary>
        Texture2D shopitem1image;
        Texture2D shopitem2image;
        Texture2D shopitem3image;
        Texture2D shopitem4image;
        Texture2D shopitem5image;
        Texture2D shopitem6image;
        Texture2D shopitem7image;
        Texture2D shopitem8image;
        Texture2D shopitem9image;
        Texture2D shopitem10image;

        /// <summary>
        /// A fifth static texture, staticimage5, is declared separately at the end of the class.
        /// </summary>
        Texture2D staticimage1, staticimage2, staticimage3, staticimage4;

        Texture2D shopmenuarrowimage;

        bool sockquarters, spikedbat;
        bool shopitem7purchased, shopitem8purchased, shopitem9purchased, shopitem10purchased;
        bool burningfist, vorpalsword, bropack1;

        /// <summary>
        /// This single flag is separate from the ten per-item purchase flags, so it only agrees
        /// with them when the code that sets it keeps it in step.
        /// </summary>
        bool isshopitempurchased;
        Texture2D shopitempurchasedimage;

        bool unlockdisplay;
        int unlockdisplaycounter;

        bool codemenu;
        Texture2D codemenuimage, codemenubuttonimage;

        int codekeydisplaycounter;
        int codemenuchoicecounter;

        bool playerholdingbutton;
        int codeenteredcurrentlocation;
        bool firsttouch;

        bool equipmenu;
        int equipmenuchoice;
        Texture2D equippedalreadyimage;
        int playerequippedweapon;
        Texture2D equipmenuscreenimage;

        bool infomenu;
        int infomenuchoice;
        bool playerstats, achieveables, tipsforplay, creds, othergames;

        bool fightselectionscreen;
        int fightselectionchoice;

        int shiftcolorG, shiftcolorB;
        int shiftcolorcounter;

        Texture2D infomenuimage;
        Texture2D playerstatsimage;
        Texture2D tipsforplayimage;
        Texture2D achieveablesimage;
        Texture2D credsimage;
        Texture2D othergamesimage;

        /// <summary>
        /// Stars is a separate type whose fields and behaviour live outside this declaration.
        /// </summary>
        Stars star;
        Texture2D starimage;

        bool celebratescreen;
        /// <summary>
        /// Twelve unlock flags, kept apart from the achievementsunlocked count below; nothing ties
        /// the count to how many of these are true, so code that sets a flag has to update the
        /// count as well.
        /// </summary>
        bool achieveable1unlocked, achieveable2unlocked, achieveable3unlocked, achieveable4unlocked, achieveable5unlocked, achieveable6unlocked, 
             achieveable7unlocked, achieveable8unlocked, achieveable9unlocked, achieveable10unlocked, achieveable11unlocked, achieveable12unlocked;
        bool achieveabledisplay;
        int achieveabledisplaycounter;
        bool achieveableunlocked;
        int achievementsunlocked;

        Texture2D zorimage;
        Texture2D fightpath1image;
        Texture2D fightpath2image;
        Texture2D fightpath3image;
        Texture2D weaponlockedimage;
        bool starmenuflag;

        Texture2D armwithknucksimage;
        Texture2D bareknucklesimage;
        Texture2D levelweaponimage1;
        Texture2D levelweaponimage2;
        Texture2D spikedbatimage1;
        Texture2D spikedbatimage2;
        Texture2D sockoquartersimage1;
        Texture2D sockoquartersimage2;
        Texture2D burningfistimage1;
        Texture2D burningfistimage2;
        Texture2D vorpalswordimage1;
        Texture2D vorpalswordimage2;

        /// <summary>
        /// Each face set below (face2, then face1, then face3 through face6) holds the same 21
        /// textures: base, eye, nose and mouth in four numbered variants, a punched texture for the
        /// base and for each of the three features, and one eye-wink texture.
        /// </summary>
        Texture2D face2base1image;
        Texture2D face2eye1image;
        Texture2D face2nose1image;
        Texture2D face2mouth1image;
        Texture2D face2punchedimage;
        Texture2D face2eyepunchedimage;
        Texture2D face2nosepunchedimage;
        Texture2D face2mouthpunchedimage;
        Texture2D face2base2image;
        Texture2D face2eye2image;
        Texture2D face2nose2image;
        Texture2D face2mouth2image;
        Texture2D face2base3image;
        Texture2D face2eye3image;
        Texture2D face2nose3image;
        Texture2D face2mouth3image;
        Texture2D face2base4image;
        Texture2D face2eye4image;
        Texture2D face2nose4image;
        Texture2D face2mouth4image;
        Texture2D face2eyewinkimage;

        Texture2D face1base1image;
        Texture2D face1eye1image;
        Texture2D face1nose1image;
        Texture2D face1mouth1image;
        Texture2D face1punchedimage;
        Texture2D face1eyepunchedimage;
        Texture2D face1nosepunchedimage;
        Texture2D face1mouthpunchedimage;
        Texture2D face1base2image;
        Texture2D face1eye2image;
        Texture2D face1nose2image;
        Texture2D face1mouth2image;
        Texture2D face1base3image;
        Texture2D face1eye3image;
        Texture2D face1nose3image;
        Texture2D face1mouth3image;
        Texture2D face1base4image;
        Texture2D face1eye4image;
        Texture2D face1nose4image;
        Texture2D face1mouth4image;
        Texture2D face1eyewinkimage;

        Texture2D face3base1image;
        Texture2D face3eye1image;
        Texture2D face3nose1image;
        Texture2D face3mouth1image;
        Texture2D face3punchedimage;
        Texture2D face3eyepunchedimage;
        Texture2D face3nosepunchedimage;
        Texture2D face3mouthpunchedimage;
        Texture2D face3base2image;
        Texture2D face3eye2image;
        Texture2D face3nose2image;
        Texture2D face3mouth2image;
        Texture2D face3base3image;
        Texture2D face3eye3image;
        Texture2D face3nose3image;
        Texture2D face3mouth3image;
        Texture2D face3base4image;
        Texture2D face3eye4image;
        Texture2D face3nose4image;
        Texture2D face3mouth4image;
        Texture2D face3eyewinkimage;

        Texture2D face4base1image;
        Texture2D face4eye1image;
        Texture2D face4nose1image;
        Texture2D face4mouth1image;
        Texture2D face4punchedimage;
        Texture2D face4eyepunchedimage;
        Texture2D face4nosepunchedimage;
        Texture2D face4mouthpunchedimage;
        Texture2D face4base2image;
        Texture2D face4eye2image;
        Texture2D face4nose2image;
        Texture2D face4mouth2image;
        Texture2D face4base3image;
        Texture2D face4eye3image;
        Texture2D face4nose3image;
        Texture2D face4mouth3image;
        Texture2D face4base4image;
        Texture2D face4eye4image;
        Texture2D face4nose4image;
        Texture2D face4mouth4image;
        Texture2D face4eyewinkimage;

        Texture2D face5base1image;
        Texture2D face5eye1image;
        Texture2D face5nose1image;
        Texture2D face5mouth1image;
        Texture2D face5punchedimage;
        Texture2D face5eyepunchedimage;
        Texture2D face5nosepunchedimage;
        Texture2D face5mouthpunchedimage;
        Texture2D face5base2image;
        Texture2D face5eye2image;
        Texture2D face5nose2image;
        Texture2D face5mouth2image;
        Texture2D face5base3image;
        Texture2D face5eye3image;
        Texture2D face5nose3image;
        Texture2D face5mouth3image;
        Texture2D face5base4image;
        Texture2D face5eye4image;
        Texture2D face5nose4image;
        Texture2D face5mouth4image;
        Texture2D face5eyewinkimage;

        Texture2D face6base1image;
        Texture2D face6eye1image;
        Texture2D face6nose1image;
        Texture2D face6mouth1image;
        Texture2D face6punchedimage;
        Texture2D face6eyepunchedimage;
        Texture2D face6nosepunchedimage;
        Texture2D face6mouthpunchedimage;
        Texture2D face6base2image;
        Texture2D face6eye2image;
        Texture2D face6nose2image;
        Texture2D face6mouth2image;
        Texture2D face6base3image;
        Texture2D face6eye3image;
        Texture2D face6nose3image;
        Texture2D face6mouth3image;
        Texture2D face6base4image;
        Texture2D face6eye4image;
        Texture2D face6nose4image;
        Texture2D face6mouth4image;
        Texture2D face6eyewinkimage;

        Texture2D abuttonimage;
        Texture2D bbuttonimage;

        Texture2D brutalleg1;
        Texture2D brutalleg2;

        /// <summary>
        /// Sound sets run from face1 to face10, three speech clips and one groan each, forty fields
        /// in all, while the face texture sets declared above stop at face6.
        /// </summary>
        SoundEffect face1speech1;
        SoundEffect face1speech2;
        SoundEffect face1speech3;
        SoundEffect face1groan;
        SoundEffect face2speech1;
        SoundEffect face2speech2;
        SoundEffect face2speech3;
        SoundEffect face2groan;
        SoundEffect face3speech1;
        SoundEffect face3speech2;
        SoundEffect face3speech3;
        SoundEffect face3groan;
        SoundEffect face4speech1;
        SoundEffect face4speech2;
        SoundEffect face4speech3;
        SoundEffect face4groan;
        SoundEffect face5speech1;
        SoundEffect face5speech2;
        SoundEffect face5speech3;
        SoundEffect face5groan;
        SoundEffect face6speech1;
        SoundEffect face6speech2;
        SoundEffect face6speech3;
        SoundEffect face6groan;
        SoundEffect face7speech1;
        SoundEffect face7speech2;
        SoundEffect face7speech3;
        SoundEffect face7groan;
        SoundEffect face8speech1;
        SoundEffect face8speech2;
        SoundEffect face8speech3;
        SoundEffect face8groan;
        SoundEffect face9speech1;
        SoundEffect face9speech2;
        SoundEffect face9speech3;
        SoundEffect face9groan;
        SoundEffect face10speech1;
        SoundEffect face10speech2;
        SoundEffect face10speech3;
        SoundEffect face10groan;
        SoundEffect pausesound;
        SoundEffect nextlevelmusic;
        SoundEffect infonavigate;
        SoundEffect infoselect;
        SoundEffect infoback;
        SoundEffect shopnavigate;
        /// <summary>
        /// A Song plays through MediaPlayer, which handles one song at a time, so starting another
        /// song replaces the current one, whereas SoundEffects can overlap.
        /// </summary>
        Song infomusic;
        Song menumusic;
        
        bool bossfight;
        bool enemyattacks;
        bool enemyattacking;
        int enemyattackcounter;
        bool blocked;
        int enemyattackingcounter;
        int randomholder;
        bool playerleftattackunleashed;
        bool playerrightattackunleashed;
        bool enemylockedleftfist;
        bool enemylockedrightfist;
        bool enemylocked;
        int endingcounter;
        /// <summary>
        /// Starts false, so the game is unpaused until other code sets it.
        /// </summary>
        bool gamepaused;

        bool endingscreen;
        bool endcinemaover;
        Texture2D cloudsimage;
        /// <summary>
        /// As ints, these positions move in whole pixels, and they start at zero until assigned.
        /// </summary>
        int clouds1locationX;
        int clouds1locationY;
        int clouds2locationY;
        int endingcolorcounter;

        Texture2D dudefallingdisplayimage;
        Texture2D dudefallingimage1;
        Texture2D dudefallingimage2;
        Texture2D dudefallingimage3;
        Texture2D dudefallingforwardimage;
        int dudefallinglocationY;
        int dudefallingcounter;
        bool dudefallingforwardmovement;

        Texture2D planetearthimage;

        Texture2D spacefalldisplayimage;
        Texture2D spacefall1image;
        Texture2D spacefall2image;
        Texture2D spacefall3image;
        Texture2D spacefall4image;
        Texture2D spacefall5image;

        Texture2D bossdestroy1image;
        Texture2D bossdestroy2image;
        Texture2D bossdestroy3image;
        Texture2D bossdestroy4image;
        Texture2D bossdestroy5image;
        Texture2D bossdestroy6image;
        Texture2D bossdestroydisplayimage;

        int endtimingcounter;

        /// <summary>
        /// Four independent flags, so keeping the ending steps in order is up to the code that sets
        /// and clears them.
        /// </summary>
        bool endsequence1, endsequence2, endsequence3, endsequence4;

        bool testingfirstrun;

        Texture2D blankimage;

        int creditscrolltimer;

        Texture2D dudehitsgrounddisplayimage;
        Texture2D dudehitsground1;
        Texture2D dudehitsground2;
        Texture2D dudehitsground3;
        Texture2D dudehitsground4;
        Texture2D mountainbackdrop;
        Texture2D craterlakeimage;
        Texture2D crateroutlookimage;
        int craterlakeY;
        int crateroutlookY;
        int cratertimer;

        bool endcinemapost;
        int endcinemaposttimer;
        
        Texture2D craterfistimage;
        int scrollcolor2G;
        int scrollcolor2B;
        int scrollcolor2counter;
        int scrollcolor5G;
        int scrollcolor5B;
        int scrollcolor5counter;

        SoundEffect bossexplosion,windnoise;
        int windnoisetimer;
        Song endingsong;

        SoundEffect dudehitsground;
        SoundEffect errornoise;
        SoundEffect keypadHIGH, keypadLOW;
        SoundEffect vorpalslice;

        int introtimer;
        /// <summary>
        /// Twelve plain ints in four red, green and blue triples rather than Color values; they are
        /// not limited to 0–255 while they are ints and are only constrained when turned into a
        /// Color.
        /// </summary>
        int introcolor1R, introcolor1G, introcolor1B;
        int introcolor2R, introcolor2G, introcolor2B;
        int introcolor3R, introcolor3G, introcolor3B;
        int introcolor4R, introcolor4G, introcolor4B;

        bool askformenu,askforexit;

        /// <summary>
        /// Being fields rather than locals, every value from here through tempother keeps what it
        /// last held between calls and frames, so a routine that uses one must reset it first
        /// instead of relying on a fresh zero after its first use.
        /// </summary>
        bool validcode;
        /// <summary>
        /// Sums kept in these ints follow the same unchecked wrap as the totals above once they
        /// pass 2,147,483,647.
        /// </summary>
        int codeaddedup;
        int codechecksum;
        int codeadded2, codechecksum2;
        int systemcodeoffset;
        int systemcoderandom;
        int systemcodeitemtoimplant;
        int systemcodedisplay1form;
        int systemcodedisplay2form, systemcodedisplay3form, systemcodedisplay4form, systemcodedisplay5form;
        int systemcodeactualnumbertoencode;
        int hashticker;
        int temporaryinteger;

        int systemcodechecksum;
        int systemcodechecksum2;
        int testinginteger;
        int decodemarker, decodeoffset, decodecounter, decodeitem;
        int tempplayercash, tempplayerstrength;
        int temphooks, tempweapons, tempitems, tempequipped, temppath;
        int decodednumber;
        int tempother;

        bool codeinvalid;
        Texture2D greatapeslogoimage;
        Texture2D dinorampagelogoimage;

        bool playerpaddecision;
        Texture2D face2censoredimage;
        Texture2D face1censoredimage;

        // related to GREAT APES & DWARVES extra game
        bool extragame, completedthegame;
        /// <summary>
        /// The fields from here to the end serve the extra game named in the comment above; their
        /// counters and timers start at zero and keep their values across rounds unless other code
        /// resets them.
        /// </summary>
        int egplayershot, egenemyshiftcounter, egplayerscore;
        bool egshiftdownflag;
        int egenemycount;
        int egreadytimer;
        bool egreadyscreen;
        bool eggameon;
        /// <summary>
        /// Enemies is a separate type whose fields and behaviour live outside this declaration;
        /// three fields of it are declared in this group.
        /// </summary>
        Enemies egenemy;
        Texture2D egenemyimage, egenemyexplosion1,egenemyexplosion2,egenemyexplosion3,egenemyexplosion4;
        Texture2D egbulletimage;
        Texture2D egshipimage;
        Enemies egbullet;
        bool egenemydestroyed;
        Enemies egenemybullet;
        Texture2D egenemybulletimage;
        int egenemyfirecounter;
        int egrandomnumber;
        int egenemykillcounter;
        int egenemyspecialspawncounter;
        /// <summary>
        /// These sound effects all start null, so playing one before it is loaded throws a
        /// NullReferenceException.
        /// </summary>
        SoundEffect GNDenemydestroyed,GNDspecialenemydestroyed, GNDenemymove, GNDenemyshipfire, GNDlosemusic;
        SoundEffect GNDnextstage,GNDshipdeath,GNDshooting,GNDspecialenemynoise;
        bool egplayershieldactive;
        bool eggamepaused;
        int eggamepausetimer;
        bool eggameover;
        int eggameovertimer;
        bool egplayershieldcrushed;
        int egplayershieldcrushedtimer;
        SoundEffect GNDshielddestroyed;

        /// <summary>
        /// Declared apart from staticimage1 through staticimage4 above, so code that steps through
        /// the static textures has to name this fifth one on its own.
        /// </summary>
        Texture2D staticimage5;
    }
}
