/*
 * Runs the main-menu choice, stage progression, enemy and scoreboard resets, shop purchases and
 * save-code screens. It does this by reading and writing shared Game1 fields, not by returning
 * values. checkMenu leaves the main menu for one of five screens. checkStage either calls
 * nextStage to load the next enemy's figures or raises the celebration or ending flags.
 * shopPurchase spends cash, then calls changeShopImage and changeEquipImage so the shop and equip
 * pictures match the new purchase state. generateCode fills 25 code slots from repeated createCode
 * calls and two checksums, and the two draw methods render the keypad and the entered digits.
 */
using System;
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
    /// <summary>
    /// This is the main type for your game
    /// </summary>
///////////////////////////////// CHECK CURRENT MENU CHOICE ///////////////////////
//WHEN YOU FIRST PRESS START TO ENTER THE MENU, THIS IS WHERE WE FIGURE OUT
//WHICH CHOICE YOU MADE IN THE MENU.  IT'S PRETTY BASIC, IF YOU SELECTED 
//NEW GAME IT OPENS THE FIGHT SELECTION, IF SHOP IT OPENS THE SHOP, AND SO ON.
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {

        /// <summary>
        /// Acts on currentmenuchoice. Values 1 to 5 each play the confirm sound, clear mainmenu and
        /// set one screen flag. Any other value changes nothing, so the main menu stays up.
        /// </summary>
        public void checkMenu()
        {
            switch (currentmenuchoice)
            {
                case (1):
                    woooo.Play();
                    //newgame chosen – load the fight selection screen
                    mainmenu = false;
                    fightselectionscreen = true;
                    break;

                case (2):
                    woooo.Play();
                    //shoppingmenu chosen – load the spending screen
                    mainmenu = false;
                    shopmenu = true;
                    break;

                case (3):
                    woooo.Play();
                    //equipmenu chosen – load the equipping screen
                    mainmenu = false;
                    equipmenu = true;
                    break;

                case (4):
                    woooo.Play();
                    //info chosen – load the info screen
                    generateStars();
                    // The info screen has its own music: the current track is stopped before
                    // infomusic starts, and IsRepeating makes it loop.
                    MediaPlayer.Stop();
                    mainmenu = false;
                    infomenu = true;
                    MediaPlayer.Play(infomusic);
                    MediaPlayer.IsRepeating = true;
                    break;

                case (5):
                    woooo.Play();
                    //code chosen – load the code system screen
                    generateCode();
                    mainmenu = false;
                    codemenu = true;
                    firsttouch = true;

                    break;
            }
        }
///////////////////////////////////////// CHECK STAGE ////////////////////////////
//DURING MATCHES, ONCE YOU'VE DEFEATED THE ENEMY, WE NEED TO DECIDE WHETHER THE CURRENT STAGE
//IS A NEW STAGE, OR THE END OF THE FIGHT PATH.  THE FIRST PATH RUNS TO STAGE THREE, THE
//SECOND TO STAGE SIX AND THE THIRD TO STAGE NINE.  AT THE END OF A PATH WE JUMP TO THE
//CELEBRATION MODE.  ON THE THIRD PATH, WITH THE STRONGEST FISTS, STAGE NINE LEADS TO THE
//BOSS FIGHT, AND BEATING THE BOSS JUMPS TO THE ENDING.
        public void checkStage()
        {
            // Branch order matters. Example on the middle path: fightselectionchoice 1 with
            // currentstage 5 calls nextStage and moves to stage six. On the next win currentstage
            // is 6, no stage test passes, bossfight is false, and the celebration screen is set.
            if (fightselectionchoice == 0 && currentstage < 3)
            {
                // The first two paths put the stage picture back at (500, 100) before each new
                // stage.
                stagepicturelocationX = 500;
                stagepicturelocationY = 100;
                nextStage();
            }
            else if (fightselectionchoice == 1 && currentstage < 6)
            {
                stagepicturelocationX = 500;
                stagepicturelocationY = 100;
                nextStage();
            }
            else if (fightselectionchoice == 2 && currentstage < 9)
            {
                // The third path does not reset the stage picture position, so it keeps whatever
                // stagepicturelocationX and Y already hold.
                nextStage();
            }
            else if (fightselectionchoice == 2 && currentstage == 9 && (playerequippedweapon == 5 || crossfistmode))
            {
                // Only the third path at stage nine, with playerequippedweapon 5 or crossfistmode
                // on, moves on to stage ten. Otherwise a stage-nine win falls to the bossfight
                // test and, with bossfight false, to the celebration screen.
                nextStage();
                // bossfight is set after nextStage has loaded stage ten's fields. The flag is what
                // sends the following win into the ending branch below.
                bossfight = true;
                generateStars();
            }
            else if (bossfight)
            {
                // Reached when bossfight is still true and no stage test matched, as on the third
                // path at stage ten; resetEnemy is the shown place that clears the flag again.
                endingscreen = true;
                endsequence1 = true;
                generateStars();
                bossexplosion.Play();
            }
            else
            {
                celebratescreen = true;
            }   
        }
////////////////////////// NEXT STAGE /////////////////////////////

        //THIS SECTION RESETS THE ENEMY TO THE NEXT STAGE.
        //EACH STAGE PRODUCES A NEW BOXER/FACE WITH ITS OWN TOUGHNESS, PURSE, COLOURS AND VOICES.
        public void nextStage()
        {
            // currentstage is raised before the switch, so the case that runs is the stage being
            // entered: called with currentstage 2, it loads case 3. Case 1 runs only when
            // currentstage was 0. getready and the next-level sound happen on every call, the
            // default case included.
            currentstage++;
            getready = true;
            nextlevelmusic.Play();
            switch (currentstage)
            {
                case (1):
                    // In every stage the thresholds rise in the order brutaldamagerank1 <
                    // brutaldamagerank2 < brutaldamagerank3 < brutallimit, here 1440 < 1920 < 2200
                    // < 2400; keep that order when tuning. stagelifestart records the brutaldamage
                    // value the stage starts from.
                    brutaldamage = 800;
                    fightpurse = 1000;
                    loserpurse = 500;
                    stagelifestart = brutaldamage;
                    enemycombatantstrength = 4;
                    brutallimit = 2400;
                    brutaldamagerank1 = 1440;
                    brutaldamagerank2 = 1920;
                    brutaldamagerank3 = 2200;
                    stagecolor = Color.Green;
                    brutalfactor = 192;
                    stagename = "Hard Knocks!";
                    stagenumber = "Stage One";
                    stagenamelocationX = 570;
                    // Face graphic numbers do not follow stage order and repeat: stage five uses
                    // 6, six uses 5, seven reuses 3, eight reuses 6, nine reuses 2 and ten reuses
                    // 1.
                    facegraphictoload = 1;
                    enemyeyecolor = Color.White;
                    enemycombatantvoice = face1speech1;
                    enemycombatantvoice2 = face1speech2;
                    enemycombatantvoice3 = face1speech3;
                    groan = face1groan;
                    break;

                case (2):
                    enemycombatantstrength = 5;
                    // Each case assigns brutaldamage outright (180 here after 800 in stage one),
                    // so nothing of the previous stage's value carries over.
                    brutaldamage = 180;
                    stagelifestart = brutaldamage;
                    brutallimit = 1500;
                    brutaldamagerank1 = 440;
                    brutaldamagerank2 = 820;
                    brutaldamagerank3 = 1200;
                    brutalfactor = 125;
                    stagecolor = Color.DarkRed;
                    fightpurse = 1200;
                    loserpurse = 600;
                    stagename = "Bad Intentions!";
                    stagenumber = "Stage Two";
                    stagenamelocationX = 550;
                    facegraphictoload = 2;
                    enemyeyecolor = Color.White;
                    enemycombatantvoice = face2speech1;
                    enemycombatantvoice2 = face2speech2;
                    enemycombatantvoice3 = face2speech3;
                    groan = face2groan;
                    break;

                case (3):
                    enemycombatantstrength = 7;
                    brutaldamage = 240;
                    stagelifestart = brutaldamage;
                    brutallimit = 1720;
                    brutaldamagerank1 = 540;
                    brutaldamagerank2 = 920;
                    brutaldamagerank3 = 1400;
                    brutalfactor = 140;
                    stagecolor = Color.Blue;
                    fightpurse = 1750;
                    loserpurse = 825;
                    stagename = "3-D thugging!";
                    stagenumber = "Stage Three";
                    stagenamelocationX = 580;
                    facegraphictoload = 3;
                    enemyeyecolor = Color.White;
                    enemycombatantvoice = face3speech1;
                    enemycombatantvoice2 = face3speech2;
                    enemycombatantvoice3 = face3speech3;
                    groan = face3groan;
                    break;

                case (4):
                    enemycombatantstrength = 14;
                    brutaldamage = 600;
                    stagelifestart = brutaldamage;
                    brutallimit = 2220;
                    brutaldamagerank1 = 940;
                    brutaldamagerank2 = 1520;
                    brutaldamagerank3 = 1900;
                    brutalfactor = 185;
                    stagecolor = Color.DarkGray;
                    fightpurse = 2000;
                    loserpurse = 1000;
                    stagename = "Ruff and Tuff!";
                    stagenumber = "Stage Four";
                    stagenamelocationX = 560;
                    facegraphictoload = 4;
                    enemyeyecolor = Color.White;
                    enemycombatantvoice = face4speech1;
                    enemycombatantvoice2 = face4speech2;
                    enemycombatantvoice3 = face4speech3;
                    groan = face4groan;
                    break;

                case (5):
                    enemycombatantstrength = 18;
                    brutaldamage = 660;
                    stagelifestart = brutaldamage;
                    brutallimit = 3020;
                    brutaldamagerank1 = 1040;
                    brutaldamagerank2 = 1820;
                    brutaldamagerank3 = 2400;
                    brutalfactor = 250;
                    stagecolor = Color.PaleTurquoise;
                    fightpurse = 2500;
                    loserpurse = 1250;
                    stagename = "Killer Intent!";
                    stagenumber = "Stage Five";
                    stagenamelocationX = 570;
                    facegraphictoload = 6;
                    enemyeyecolor = Color.White;
                    enemycombatantvoice = face6speech1;
                    enemycombatantvoice2 = face6speech2;
                    enemycombatantvoice3 = face6speech3;
                    groan = face6groan;
                    break;

                case (6):
                    enemycombatantstrength = 22;
                    brutaldamage = 800;
                    stagelifestart = brutaldamage;
                    brutallimit = 3620;
                    brutaldamagerank1 = 1440;
                    brutaldamagerank2 = 2220;
                    brutaldamagerank3 = 3200;
                    brutalfactor = 300;
                    stagecolor = Color.Gold;
                    fightpurse = 3500;
                    loserpurse = 1600;
                    stagename = "Rage to go!!";
                    stagenumber = "Stage Six";
                    stagenamelocationX = 570;
                    facegraphictoload = 5;
                    enemyeyecolor = Color.White;
                    enemycombatantvoice = face5speech1;
                    enemycombatantvoice2 = face5speech2;
                    enemycombatantvoice3 = face5speech3;
                    groan = face5groan;
                    break;

                case (7):
                    // From stage seven on the enemy attacks, with a power and two timings. Stages
                    // one to six never assign enemyattacks or these timings, so they keep their
                    // current values, which resetEnemy sets to attacks off.
                    enemycombatantstrength = 30;
                    brutaldamage = 1000;
                    stagelifestart = brutaldamage;
                    brutallimit = 4500;
                    brutaldamagerank1 = 1800;
                    brutaldamagerank2 = 2800;
                    brutaldamagerank3 = 3800;
                    brutalfactor = 375;
                    stagecolor = Color.DeepSkyBlue;
                    fightpurse = 5000;
                    loserpurse = 2500;
                    stagename = "Adverse conditions ahead!!";
                    stagenumber = "Stage Seven";
                    stagenamelocationX = 540;
                    facegraphictoload = 3;
                    enemyeyecolor = Color.Red;
                    enemyattacks = true;
                    enemyattackpower = 200;
                    enemytimetoattack = 120;
                    enemyattacktimetocomplete = 60;
                    enemycombatantvoice = face7speech1;
                    enemycombatantvoice2 = face7speech2;
                    enemycombatantvoice3 = face7speech3;
                    groan = face7groan;
                    break;

                case (8):
                    enemycombatantstrength = 42;
                    brutaldamage = 1200;
                    stagelifestart = brutaldamage;
                    brutallimit = 5200;
                    brutaldamagerank1 = 2300;
                    brutaldamagerank2 = 3400;
                    brutaldamagerank3 = 4600;
                    brutalfactor = 430;
                    stagecolor = Color.Black;
                    fightpurse = 6000;
                    loserpurse = 3000;
                    stagename = "Roger, Houston. Orbit Achieved!";
                    stagenumber = "Stage Eight";
                    stagenamelocationX = 540;
                    facegraphictoload = 6;
                    enemyeyecolor = Color.Red;
                    enemyattacks = true;
                    enemyattackpower = 700;
                    // Across stages seven to ten, enemytimetoattack falls 120, 90, 75, 60 and
                    // enemyattacktimetocomplete falls 60, 50, 45, 20, while enemyattackpower rises
                    // 200, 700, 800, 1000.
                    enemytimetoattack = 90;
                    enemyattacktimetocomplete = 50;
                    enemycombatantvoice = face9speech1;
                    enemycombatantvoice2 = face9speech2;
                    enemycombatantvoice3 = face9speech3;
                    groan = face9groan;
                    // Stages eight and nine call generateStars inside their cases; the boss stage
                    // ten gets it from checkStage instead.
                    generateStars();
                    break;

                case (9):
                    enemycombatantstrength = 50;
                    brutaldamage = 1500;
                    stagelifestart = brutaldamage;
                    brutallimit = 6000;
                    brutaldamagerank1 = 2500;
                    brutaldamagerank2 = 3800;
                    brutaldamagerank3 = 5200;
                    brutalfactor = 500;
                    stagecolor = Color.Black;
                    fightpurse = 8000;
                    loserpurse = 4000;
                    stagename = "Breaking thrusters have fired!";
                    stagenumber = "Stage Nine";
                    stagenamelocationX = 550;
                    facegraphictoload = 2;
                    enemyeyecolor = Color.Red;
                    enemyattacks = true;
                    enemyattackpower = 800;
                    enemytimetoattack = 75;
                    enemyattacktimetocomplete = 45;
                    enemycombatantvoice = face8speech1;
                    enemycombatantvoice2 = face8speech2;
                    enemycombatantvoice3 = face8speech3;
                    groan = face8groan;
                    generateStars();
                    break;

                case (10):
                    enemycombatantstrength = 80;
                    brutaldamage = 6000;
                    stagelifestart = brutaldamage;
                    brutallimit = 10000;
                    brutaldamagerank1 = 4000;
                    brutaldamagerank2 = 6000;
                    brutaldamagerank3 = 8000;
                    brutalfactor = 830;
                    stagecolor = Color.Black;
                    fightpurse = 10000;
                    // loserpurse is 0 only in the boss stage. Only enemycombatantvoice and
                    // enemycombatantvoice3 are assigned here, so enemycombatantvoice2 and groan
                    // keep the stage-nine sounds set just before.
                    loserpurse = 0;
                    stagename = "For humanity, and the 'verse!";
                    stagenumber = "Stage X";
                    stagenamelocationX = 540;
                    facegraphictoload = 1;
                    enemyeyecolor = Color.Purple;
                    enemyattacks = true;
                    enemyattackpower = 1000;
                    enemytimetoattack = 60;
                    enemyattacktimetocomplete = 20;
                    enemycombatantvoice = face10speech1;
                    enemycombatantvoice3 = face10speech3;
                    break;

                default:
                    // A stage past ten, or a currentstage that started below 0, only sets
                    // brutaldamage to 360; every other field keeps its previous value.
                    brutaldamage = 360;
                    break;
            }
            // loadFaceGraphics runs after the switch on every path, so all the fields the case
            // just set, facegraphictoload among them, are already in place when it runs.
            loadFaceGraphics();
        }
///////////////////////////////// RESET ENEMY ///////////////////////////////
        //WE USE THIS FOR WHEN YOU LOSE AND START A NEW FIGHT OR DRAW.  THIS RESETS THE ENEMY
        //BACK TO THE STARTING POSITION.  THEY SIMPLY GO BACK TO DEFAULT GAME SETTINGS.
        public void resetEnemy()
        {
            // currentstage goes to 1, not 0, so the next nextStage call loads stage two. These
            // stage-one figures differ from nextStage's case 1: brutallimit 1400 against 2400,
            // brutalfactor 120 against 192, ranks 640/920/1200 against 1440/1920/2200. A change to
            // stage one has to be made in both places. stagelifestart, facegraphictoload,
            // enemyeyecolor and stagenamelocationX are left as they were.
            brutaldamage = 800;
            currentstage = 1;
            fightpurse = 1000;
            loserpurse = 500;
            enemycombatantstrength = 4;
            brutallimit = 1400;
            brutaldamagerank1 = 640;
            brutaldamagerank2 = 920;
            brutaldamagerank3 = 1200;
            stagecolor = Color.Green;
            brutalfactor = 120;
            waitcounter = 0;

            // loadFaceGraphics runs before enemycombatantimage is set below, so the
            // fightpath1image assignment replaces any value it put in that field.
            loadFaceGraphics();

            stagename = "Hard Knocks!";
            stagenumber = "Stage One";
            // Clearing bossfight matters to checkStage: while it is true, a win that matches no
            // stage branch goes to the ending screens.
            bossfight = false;

            // Turns enemy attacks off and restores the stage-seven attack figures, since stages
            // one to six never overwrite them.
            enemyattacks = false;
            enemyattackpower = 200;
            enemytimetoattack = 120;
            enemyattacktimetocomplete = 60;

            enemycombatantimage = fightpath1image;
            enemycombatantvoice = face1speech1;
            enemycombatantvoice2 = face1speech2;
            enemycombatantvoice3 = face1speech3;
            groan = face1groan;

        }
///////////////////////////RESET EARNINGS////////////////////////
///this starts a new scoreboard if you complete a fight path or quit the game.
        public void resetRewards()
        {
            // Zeros the five running totals only. totalplayercash, playerstrength and the purchase
            // flags are untouched, so money and upgrades survive a new scoreboard.
            totaldamage = 0;
            totalearnings = 0;
            totalexciting = 0;
            totalstun = 0;
            totaltimespent = 0;
        }
///////////////////////////////////////// HANDLE SHOP PURCHASES ///////////////////////
//THIS SORTS OUT WHAT YOU BOUGHT, AND CHECKS FIRST IF YOU HAVE ENOUGH MONEY TO DO
//SO.  IF YOU DO, WE PLAY A CASH NOISE, IF NOT, WE PLAY AN ERROR NOISE.
//YOU NOTICE THAT WE SLIP INTO THIS SCRIPT AND CHANGE THE WEAPON GRAPHIC FOR SOME 
//BUYING OPTIONS.  YOU ALSO NOTICE THAT YOU UNLOCK SOME NEW PATHS.
        public void shopPurchase()
        {
            // Each case tests cash with greater than price minus one, which means at least the
            // price: cash 5000 buys item 1 (5000 > 4999) and leaves 0, while cash 4999 plays the
            // error sound. A failed test changes nothing, whether cash was short or the item was
            // already bought. A shopmenuchoice outside 1 to 10 buys nothing, but the image refresh
            // at the end still runs.
            switch (shopmenuchoice)
            {
                case (1):
                    if (totalplayercash > 4999 && shopitem1purchased == false)
                    {
                        shopitem1purchased = true;
                        totalplayercash -= 5000;
                        playerstrength += 15;
                        // Weapon items 1, 5, 6, 9 and 10 set equipmenuchoice to their equip slot,
                        // 1 to 5, before calling switchWeapon, so switchWeapon runs with the new
                        // slot already chosen; changeEquipImage maps the same slot numbers back to
                        // these items.
                        equipmenuchoice = 1;
                        switchWeapon();
                        // shopmenuitemcount grows by 1 for items 1 and 9, by 2 for items 5 and 6,
                        // and not at all for items 2, 3, 4, 7, 8 and 10.
                        shopmenuitemcount++;
                        weaponsunlocked++;
                        unlockdisplay = true;

                        // Checking the achievement flag first keeps achievementsunlocked from
                        // counting the same achievement twice.
                        if (achieveable1unlocked == false)
                        {
                            achieveabledisplay = true;
                            achieveable1unlocked = true;
                            achievementsunlocked++;
                        }
                        chaching.Play();
                    }
                    else
                    {
                        errornoise.Play();
                    }
                    break;

                case (2):
                    if (totalplayercash > 9999 && shopitem2purchased == false)
                    {
                        shopitem2purchased = true;
                        totalplayercash -= 10000;
                        specialmeter = true;
                        specialattack1 = true;
                        specialmeter1 = true;
                        // Achievement 4 needs both items 2 and 3, and the test sits in both cases
                        // so purchase order does not matter. Buying 3 then 2: case 3 finds
                        // shopitem2purchased false and awards nothing, then case 2 finds
                        // shopitem3purchased true and awards it.
                        if (shopitem3purchased == true && achieveable4unlocked == false)
                        {
                            achieveabledisplay = true;
                            achieveable4unlocked = true;
                            achievementsunlocked++;
                        }
                        chaching.Play();
                    }
                    else
                    {
                        errornoise.Play();
                    }
                    break;

                case (3):
                    if (totalplayercash > 9999 && shopitem3purchased == false)
                    {
                        shopitem3purchased = true;
                        totalplayercash -= 10000;
                        specialmeter = true;
                        specialattack2 = true;
                        specialmeter2 = true;
                        if (shopitem2purchased == true && achieveable4unlocked == false)
                        {
                            achieveabledisplay = true;
                            achieveable4unlocked = true;
                            achievementsunlocked++;
                        }
                        chaching.Play();
                    }
                    else
                    {
                        errornoise.Play();
                    }
                    break;

                case (4):

                    // Item 4 has no purchased check and never sets shopitem4purchased, so it can
                    // be bought any number of times, each for 5000 cash and +10 playerstrength;
                    // item 8 works the same way for 40000 and +100.
                    if (totalplayercash > 4999)
                    {
                        totalplayercash -= 5000;
                        playerstrength += 10;
                        chaching.Play();
                    }
                    else
                    {
                        errornoise.Play();
                    }
                    break;

                case (5):
                    if (totalplayercash > 4999 && shopitem5purchased == false)
                    {
                        shopitem5purchased = true;
                        totalplayercash -= 5000;
                        playerstrength += 15;
                        equipmenuchoice = 2;
                        switchWeapon();
                        shopmenuitemcount += 2;
                        weaponsunlocked++;
                        unlockdisplay = true;
                        if (achieveable2unlocked == false)
                        {
                            achieveabledisplay = true;
                            achieveable2unlocked = true;
                            achievementsunlocked++;
                        }

                        chaching.Play();
                    }
                    else
                    {
                        errornoise.Play();
                    }
                    break;
                case (6):
                    if (totalplayercash > 14999 && shopitem6purchased == false)
                    {
                        shopitem6purchased = true;
                        totalplayercash -= 15000;
                        playerstrength += 70;
                        equipmenuchoice = 3;
                        switchWeapon();
                        shopmenuitemcount += 2;
                        weaponsunlocked++;
                        unlockdisplay = true;
                        if (achieveable3unlocked == false)
                        {
                            achieveabledisplay = true;
                            achieveable3unlocked = true;
                            achievementsunlocked++;
                        }
                        chaching.Play();
                    }
                    else
                    {
                        errornoise.Play();
                    }
                    break;

                case (7):
                    if (totalplayercash > 19999 && shopitem7purchased == false)
                    {
                        // Item 7 unlocks a fight path instead of a weapon: bropack1, pathsunlocked
                        // and the fighttext2 label change, and equipmenuchoice and switchWeapon
                        // are not touched.
                        shopitem7purchased = true;
                        totalplayercash -= 20000;
                        bropack1 = true;
                        unlockdisplay = true;
                        pathsunlocked++;
                        if (achieveable8unlocked == false)
                        {
                            achieveabledisplay = true;
                            achieveable8unlocked = true;
                            achievementsunlocked++;
                        }

                        fighttext2 = "       Class A Brawl";
                        chaching.Play();
                    }
                    else
                    {
                        errornoise.Play();
                    }
                    break;

                case (8):

                    if (totalplayercash > 39999)
                    {
                        totalplayercash -= 40000;
                        playerstrength += 100;
                        chaching.Play();
                    }
                    else
                    {
                        errornoise.Play();
                    }
                    break;

                case (9):
                    if (totalplayercash > 59999 && shopitem9purchased == false)
                    {
                        shopitem9purchased = true;
                        totalplayercash -= 60000;
                        playerstrength += 50;
                        equipmenuchoice = 4;
                        switchWeapon();
                        shopmenuitemcount++;
                        weaponsunlocked++;
                        unlockdisplay = true;
                        if (achieveable5unlocked == false)
                        {
                            achieveabledisplay = true;
                            achieveable5unlocked = true;
                            achievementsunlocked++;
                        }
                        chaching.Play();
                    }
                    else
                    {
                        errornoise.Play();
                    }
                    break;

                case (10):
                    if (totalplayercash > 99999 && shopitem10purchased == false)
                    {
                        // Item 10 counts its achievement before calling switchWeapon, and unlike
                        // the other weapons it sets neither unlockdisplay nor shopmenuitemcount.
                        shopitem10purchased = true;
                        totalplayercash -= 100000;
                        playerstrength += 50;
                        equipmenuchoice = 5;
                        weaponsunlocked++;
                        if (achieveable6unlocked == false)
                        {
                            achieveabledisplay = true;
                            achieveable6unlocked = true;
                            achievementsunlocked++;
                        }
                        switchWeapon();

                        chaching.Play();
                    }
                    else
                    {
                        errornoise.Play();
                    }
                    break;
            }
            // Both pictures are refreshed after every call, success or not, so isshopitempurchased
            // and the equip picture match the purchase just made.
            changeShopImage();
            changeEquipImage();
        }

        /// <summary>
        /// Maps shopmenuchoice 1 to 10 to the picture, price and purchased flag the shop screen
        /// shows; other values leave all three fields as they were. The prices are separate copies
        /// of the thresholds in shopPurchase (item 6 is 15000 here and &gt; 14999 there), so a
        /// price change has to be made in both places.
        /// </summary>
        public void changeShopImage()
        {
            switch (shopmenuchoice)
            {
                case (1):
                    shopmenuscreenimage = shopitem1image;
                    shopitemprice = 5000;
                    isshopitempurchased = shopitem1purchased;
                    break;

                case (2):
                    shopmenuscreenimage = shopitem2image;
                    shopitemprice = 10000;
                    isshopitempurchased = shopitem2purchased;
                    break;

                case (3):
                    shopmenuscreenimage = shopitem3image;
                    shopitemprice = 10000;
                    isshopitempurchased = shopitem3purchased;
                    break;

                case (4):
                    shopmenuscreenimage = shopitem4image;
                    shopitemprice = 5000;
                    // shopPurchase never sets shopitem4purchased or shopitem8purchased, so these
                    // two repeatable items show whatever those flags already hold.
                    isshopitempurchased = shopitem4purchased;
                    break;

                case (5):
                    shopmenuscreenimage = shopitem5image;
                    shopitemprice = 5000;
                    isshopitempurchased = shopitem5purchased;
                    break;

                case (6):
                    shopmenuscreenimage = shopitem6image;
                    shopitemprice = 15000;
                    isshopitempurchased = shopitem6purchased;
                    break;

                case (7):
                    shopmenuscreenimage = shopitem7image;
                    shopitemprice = 20000;
                    isshopitempurchased = shopitem7purchased;
                    break;

                case (8):
                    shopmenuscreenimage = shopitem8image;
                    shopitemprice = 40000;
                    isshopitempurchased = shopitem8purchased;
                    break;

                case (9):
                    shopmenuscreenimage = shopitem9image;
                    shopitemprice = 60000;
                    isshopitempurchased = shopitem9purchased;
                    break;
                case (10):
                    shopmenuscreenimage = shopitem10image;
                    shopitemprice = 100000;
                    isshopitempurchased = shopitem10purchased;
                    break;
            }
        }
//////////////////////////////////// CHANGE EQUIP IMAGE //////////////////////
//THIS SECTION HELPS US FIGURE OUT HOW TO VISUALLY CHANGE THE WEAPONS INVENTORY IN THE EQUIP MENU
//WE CHECK THE INVENTORY FOR THE PURCHASED ITEMS, AND IF THEY AREN'T THOSE LOCKED GRAPHICS
//GET LOADED HERE.  PRETTY BASIC
        public void changeEquipImage()
        {
            // Slot 0 always shows shopitem0image. Slots 1 to 5 show items 1, 5, 6, 9 and 10 once
            // bought and weaponlockedimage until then, matching the slot numbers shopPurchase
            // assigns. Any other equipmenuchoice leaves equipmenuscreenimage unchanged.
            switch (equipmenuchoice)
            {
                case (0):
                    equipmenuscreenimage = shopitem0image;
                    break;
                case (1):
                    if (shopitem1purchased == true)
                    {
                        equipmenuscreenimage = shopitem1image;
                    }
                    else
                    {
                        equipmenuscreenimage = weaponlockedimage;
                    }
                    break;

                case (2):
                    if (shopitem5purchased == true)
                    {
                        equipmenuscreenimage = shopitem5image;
                    }
                    else
                    {
                        equipmenuscreenimage = weaponlockedimage;
                    }
                    break;

                case (3):
                    if (shopitem6purchased == true)
                    {
                        equipmenuscreenimage = shopitem6image;
                    }
                    else
                    {
                        equipmenuscreenimage = weaponlockedimage;
                    }
                    break;

                case (4):
                    if (shopitem9purchased == true)
                    {
                        equipmenuscreenimage = shopitem9image;
                    }
                    else
                    {
                        equipmenuscreenimage = weaponlockedimage;
                    }
                    break;

                case (5):
                    if (shopitem10purchased == true)
                    {
                        equipmenuscreenimage = shopitem10image;

                    }
                    else
                    {
                        equipmenuscreenimage = weaponlockedimage;
                    }
                    break;


            }
        }
///////////////////////////////////// GENERATE CODE ///////////////////////////////////////
//THIS AUTO PRODUCES THE CODE FOR SAVING YOUR GAME


        public void generateCode()
        {
            // systemcodeitemtoimplant counts createCode calls in call order from 0. After each
            // call, systemcodeactualnumbertoencode is stored in the slot chosen by the loop, so
            // for slots 0 to 18 the counter and the slot index differ.
            systemcodeitemtoimplant = 0;
            // Random.Next excludes its upper bound, so systemcoderandom is 1 to 7 and
            // systemcodeoffset is 1 to 8. systemcoderandom sets how far the first 19 slots are
            // rotated and is itself stored in slot 19.
            systemcoderandom = systemgeneratedrandom.Next(1, 8);

            systemcodeoffset = systemgeneratedrandom.Next(1, 9);

            systemcodechecksum = 0;
            systemcodechecksum2 = 0;

            // Cash is padded with leading zeros to at least six characters: 4200 has 4 digits, the
            // loop runs 6 - 4 = 2 times, giving 004200. The bound reads the old array, which is
            // replaced only after the loop, so the count stays fixed. Longer values stay whole;
            // 1234567 keeps seven characters.
            cashonhandtext = totalplayercash.ToString();
            cashonhandarray = cashonhandtext.ToCharArray();
            if (cashonhandarray.Count() < 6)
            {
                cashonhandtext = "";
                for (int i = 0; i < 6 - cashonhandarray.Count(); i++)
                {
                    cashonhandtext = cashonhandtext + "0";
                }
                cashonhandtext = cashonhandtext + totalplayercash.ToString();
                cashonhandarray = cashonhandtext.ToCharArray();
            }

            // Strength is padded the same way to at least three characters: 85 becomes 085, and a
            // strength of 1000 or more keeps all its digits.
            playerstrengthtext = playerstrength.ToString();
            playerstrengtharray = playerstrengthtext.ToCharArray();
            if (playerstrengtharray.Count() < 3)
            {
                playerstrengthtext = "";
                for (int i = 0; i < 3 - playerstrengtharray.Count(); i++)
                {
                    playerstrengthtext = playerstrengthtext + "0";
                }
                playerstrengthtext = playerstrengthtext + playerstrength.ToString();
                playerstrengtharray = playerstrengthtext.ToCharArray();
            }
            codegeneratedisplay = "";

            // Slots systemcoderandom to 18 are filled first, then slots 0 to systemcoderandom - 1.
            // With systemcoderandom 3, slots 3 to 18 take calls 0 to 15, slots 0 to 2 take calls
            // 16 to 18, and slot 19 then holds 3.
            for (int i = systemcoderandom; i < 19; i++)
            {
                createCode();
                systemgeneratedcode[i] = systemcodeactualnumbertoencode;
                systemcodeitemtoimplant++;
            }
            for (int i = 0; i < systemcoderandom; i++)
            {

                createCode();
                systemgeneratedcode[i] = systemcodeactualnumbertoencode;
                systemcodeitemtoimplant++;
            }
            // The rotation value goes into slot 19 without a createCode call, but the counter
            // still advances to 20, so from here on counter and slot index line up.
            systemgeneratedcode[19] = systemcoderandom;
            systemcodeitemtoimplant++;


            // The first checksum is the plain sum of slots 0 to 19, rotation value included. It
            // and its padded text are finished before slots 20 to 22 are created.
            for (int i = 0; i < 20; i++)
            {
                systemcodechecksum = systemcodechecksum + systemgeneratedcode[i];

            }

            systemcodechecksumtext = systemcodechecksum.ToString();
            systemcodechecksumarray = systemcodechecksumtext.ToCharArray();

            // Padded to at least three characters, so a sum of 57 becomes 057.
            if (systemcodechecksumarray.Count() < 3)
            {
                systemcodechecksumtext = "";
                for (int i = 0; i < 3 - systemcodechecksumarray.Count(); i++)
                {
                    systemcodechecksumtext = systemcodechecksumtext + "0";
                }
                systemcodechecksumtext = systemcodechecksumtext + systemcodechecksum.ToString();
                systemcodechecksumarray = systemcodechecksumtext.ToCharArray();
            }

            // Slots 20 to 22 take calls 20 to 22. Their sum is the second checksum, padded to at
            // least two characters (7 becomes 07) before slots 23 and 24 are created.
            for (int i = 20; i < 23; i++)
            {
                createCode();
                systemgeneratedcode[i] = systemcodeactualnumbertoencode;
                systemcodeitemtoimplant++;
            }

            for (int i = 20; i < 23; i++)
            {

                systemcodechecksum2 = systemcodechecksum2 + systemgeneratedcode[i];


            }
            systemcodechecksum2text = systemcodechecksum2.ToString();
            systemcodechecksum2array = systemcodechecksum2text.ToCharArray();

            if (systemcodechecksum2array.Count() < 2)
            {
                systemcodechecksum2text = "";
                for (int i = 0; i < 2 - systemcodechecksum2array.Count(); i++)
                {
                    systemcodechecksum2text = systemcodechecksum2text + "0";
                }
                systemcodechecksum2text = systemcodechecksum2text + systemcodechecksum2.ToString();
                systemcodechecksum2array = systemcodechecksum2text.ToCharArray();
            }

            // The last two slots, 23 and 24, take calls 23 and 24, so 25 slots are filled in all.
            for (int i = 23; i < 25; i++)
            {
                createCode();
                systemgeneratedcode[i] = systemcodeactualnumbertoencode;
                systemcodeitemtoimplant++;

            }
            codegeneratedisplay = codegeneratedisplay+
                "Your current code is : ";
            // hashticker counts entries in the current group. At the sixth entry it passes 5, a
            // dash is written and it restarts at 1. With 25 slots the text is five groups of five
            // numbers joined by four dashes.
            hashticker = 0;
            for (int i = 0; i < systemgeneratedcode.Count(); i++)
            {
                hashticker++;

                if (hashticker > 5)
                {
                    codegeneratedisplay = codegeneratedisplay+
                    "-";
                    hashticker = 1;
                }
                codegeneratedisplay = codegeneratedisplay+
                systemgeneratedcode[i].ToString();
            }
            codegeneratedisplay = codegeneratedisplay+
            "  ****  Please write this down.";

        }

        /// <summary>
        /// Draws the 4-row by 3-column code keypad with spriteBatch, so it has to run between
        /// spriteBatch.Begin and End. Keys are numbered 1 to 12 row by row as j * 3 + k + 1: 1 to 9
        /// show their digit, 10 is BkSp, 11 is 0 and 12 is Enter Code. A key sits at (230 + k *
        /// 124, 75 + j * 120), so key 5 (j 1, k 1) is at (354, 195). Its label is drawn 40 pixels
        /// right and down.
        /// </summary>
        public void drawCodeButtons()
        {
            codekeydisplaycounter = 0;
            for (int j = 0; j < 4; j++)
            {
                for (int k = 0; k < 3; k++)
                {
                    codekeydisplaycounter++;
                    switch (codekeydisplaycounter)
                    {

                        case (10):
                            codekeydisplay = "BkSp";
                            codekeycolor = Color.LightBlue;
                            break;
                        case (11):
                            codekeydisplay = "0";
                            codekeycolor = Color.White;
                            break;
                        case (12):
                            codekeydisplay = "Enter\r\nCode";
                            codekeycolor = Color.LightGreen;
                            break;
                        default:
                            codekeydisplay = codekeydisplaycounter.ToString();
                            codekeycolor = Color.White;
                            break;

                    }

                    // The key whose number equals codemenuchoice turns red only while
                    // playerholdingbutton is true; otherwise each key uses the colour chosen in
                    // the switch.
                    if (playerholdingbutton == true && codekeydisplaycounter == codemenuchoice)
                    {
                        spriteBatch.Draw(codemenubuttonimage, new Vector2(230 + k * 124, 75 + j * 120), Color.Red);
                    }
                    else
                    {
                        spriteBatch.Draw(codemenubuttonimage, new Vector2(230 + k * 124, 75 + j * 120), codekeycolor);
                    }
                    spriteBatch.DrawString(gamefont, codekeydisplay, new Vector2(230 + k * 124 + 40, 75 + j * 120+40), Color.White);
                }
            }
            // A second pass walks the same numbering with its own counter to place the menu
            // cursor. It uses x 25 + k * 124 instead of 230, so for codemenuchoice 5 the cursor
            // lands at (149, 195). A codemenuchoice outside 1 to 12 draws no cursor.
            codemenuchoicecounter = 0;
            for (int j = 0; j < 4; j++)
            {
                for (int k = 0; k < 3; k++)
                {
                    codemenuchoicecounter++;
                    if (codemenuchoicecounter == codemenuchoice)
                    {
                        spriteBatch.Draw(menucursorimage, new Vector2(25 + k * 124, 75 + j * 120), Color.White);
                    }

                }
            }
        }

        /// <summary>
        /// Shows codemenuenteredcode as a 5 by 5 grid read row by row at index k + j * 5, so the
        /// array needs at least 25 entries, matching the 25 slots generateCode fills; like the
        /// keypad it must run between spriteBatch.Begin and End. Cell (k, j) is drawn at (890 + k *
        /// 60, 120 + j * 80). The red underscore marks the cell whose index equals
        /// codeenteredcurrentlocation, two pixels lower: location 7 is row 1, column 2, at (1010,
        /// 202). A location outside 0 to 24 shows no underscore.
        /// </summary>
        public void drawEnteredCode()
        {
            for (int j = 0; j < 5; j++)
            {
                for (int k = 0; k < 5; k++)
                {
                    spriteBatch.DrawString(gamefont, codemenuenteredcode[(k + j * 5)].ToString(), new Vector2(890 + k * 60, 120 + j * 80), Color.Yellow);
                    if (codeenteredcurrentlocation == k + j * 5)
                    {
                        spriteBatch.DrawString(gamefont, "_", new Vector2(890 + k * 60, 122 + j * 80), Color.Red);
                    }

                }
            }
        }
    }
}
