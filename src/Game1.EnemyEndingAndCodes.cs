/*
 * Drives a fight opponent and the post-fight sequences by reading and writing shared fields of the
 * game class. A chosen face number copies one of six texture sets and start positions into the
 * "brutal" fields that the rest of the code works on. The opponent then slides side to side and
 * attacks on a timer, and shoulder-button blocks decide whether the player takes damage or, in a
 * boss fight, whether both fists get pinned. The ending runs as phases handed over through the
 * endsequence flags and shared counters, followed by intro fades, cash rewards and a digit code
 * with checksums. Every method advances counters by one per call, so each timing below is counted
 * in calls.
 */
#region Using Statements
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using System;
using System.Linq;

#endregion

namespace punchTHATface
{
    /// <summary>
    /// This is the main type for your game
    /// </summary>
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {

        #region Enemy Movement Controls

        /// <summary>
        /// Copies the texture set for the face numbered by facegraphictoload into the shared
        /// brutal* fields: four base, eye, nose and mouth frames, the punched images and the wink
        /// image. It also resets the four part positions. Any other drawing or movement code that
        /// uses brutal* only changes after this runs again.
        /// </summary>
        public void loadFaceGraphics()
        {



            // Cases 1 to 6 each pick their own set, and any other value falls through to default,
            // which loads the face 1 textures and face 1 position.
            switch (facegraphictoload)
            {

                // Face 1 starts lower than faces 2 to 5, at Y 200 instead of 100.
                case 1:


                    brutalfaceimage = face1base1image;
                    brutalface2image = face1base2image;
                    brutalface3image = face1base3image;
                    brutalface4image = face1base4image;

                    brutaleyeimage = face1eye1image;
                    brutaleye2image = face1eye2image;
                    brutaleye3image = face1eye3image;
                    brutaleye4image = face1eye4image;

                    brutalnoseimage = face1nose1image;
                    brutalnose2image = face1nose2image;
                    brutalnose3image = face1nose3image;
                    brutalnose4image = face1nose4image;

                    brutalmouthimage = face1mouth1image;
                    brutalmouth2image = face1mouth2image;
                    brutalmouth3image = face1mouth3image;
                    brutalmouth4image = face1mouth4image;

                    brutalfacepunchedimage = face1punchedimage;
                    brutaleyepunchedimage = face1eyepunchedimage;
                    brutalnosepunchedimage = face1nosepunchedimage;
                    brutalmouthpunchedimage = face1mouthpunchedimage;
                    brutaleyewinkimage = face1eyewinkimage;

                    // All four parts share one origin, so moving them by the same amount keeps the
                    // face together.
                    brutalfacelocation = new Vector2(800, 200);
                    brutaleyelocation = new Vector2(800, 200);
                    brutalnoselocation = new Vector2(800, 200);
                    brutalmouthlocation = new Vector2(800, 200);

                    break;
                case 2:
                    brutalfaceimage = face2base1image;
                    brutalface2image = face2base2image;
                    brutalface3image = face2base3image;
                    brutalface4image = face2base4image;

                    brutaleyeimage = face2eye1image;
                    brutaleye2image = face2eye2image;
                    brutaleye3image = face2eye3image;
                    brutaleye4image = face2eye4image;

                    brutalnoseimage = face2nose1image;
                    brutalnose2image = face2nose2image;
                    brutalnose3image = face2nose3image;
                    brutalnose4image = face2nose4image;

                    brutalmouthimage = face2mouth1image;
                    brutalmouth2image = face2mouth2image;
                    brutalmouth3image = face2mouth3image;
                    brutalmouth4image = face2mouth4image;

                    brutalfacepunchedimage = face2punchedimage;
                    brutaleyepunchedimage = face2eyepunchedimage;
                    brutalnosepunchedimage = face2nosepunchedimage;
                    brutalmouthpunchedimage = face2mouthpunchedimage;
                    brutaleyewinkimage = face2eyewinkimage;

                    brutalfacelocation = new Vector2(800, 100);
                    brutaleyelocation = new Vector2(800, 100);
                    brutalnoselocation = new Vector2(800, 100);
                    brutalmouthlocation = new Vector2(800, 100);

                    break;
                case 3:
                    brutalfaceimage = face3base1image;
                    brutalface2image = face3base2image;
                    brutalface3image = face3base3image;
                    brutalface4image = face3base4image;

                    brutaleyeimage = face3eye1image;
                    brutaleye2image = face3eye2image;
                    brutaleye3image = face3eye3image;
                    brutaleye4image = face3eye4image;

                    brutalnoseimage = face3nose1image;
                    brutalnose2image = face3nose2image;
                    brutalnose3image = face3nose3image;
                    brutalnose4image = face3nose4image;

                    brutalmouthimage = face3mouth1image;
                    brutalmouth2image = face3mouth2image;
                    brutalmouth3image = face3mouth3image;
                    brutalmouth4image = face3mouth4image;

                    brutalfacepunchedimage = face3punchedimage;
                    brutaleyepunchedimage = face3eyepunchedimage;
                    brutalnosepunchedimage = face3nosepunchedimage;
                    brutalmouthpunchedimage = face3mouthpunchedimage;
                    brutaleyewinkimage = face3eyewinkimage;

                    brutalfacelocation = new Vector2(800, 100);
                    brutaleyelocation = new Vector2(800, 100);
                    brutalnoselocation = new Vector2(800, 100);
                    brutalmouthlocation = new Vector2(800, 100);

                    break;
                case 4:
                    brutalfaceimage = face4base1image;
                    brutalface2image = face4base2image;
                    brutalface3image = face4base3image;
                    brutalface4image = face4base4image;

                    brutaleyeimage = face4eye1image;
                    brutaleye2image = face4eye2image;
                    brutaleye3image = face4eye3image;
                    brutaleye4image = face4eye4image;

                    brutalnoseimage = face4nose1image;
                    brutalnose2image = face4nose2image;
                    brutalnose3image = face4nose3image;
                    brutalnose4image = face4nose4image;

                    brutalmouthimage = face4mouth1image;
                    brutalmouth2image = face4mouth2image;
                    brutalmouth3image = face4mouth3image;
                    brutalmouth4image = face4mouth4image;

                    brutalfacepunchedimage = face4punchedimage;
                    brutaleyepunchedimage = face4eyepunchedimage;
                    brutalnosepunchedimage = face4nosepunchedimage;
                    brutalmouthpunchedimage = face4mouthpunchedimage;
                    brutaleyewinkimage = face4eyewinkimage;

                    brutalfacelocation = new Vector2(800, 100);
                    brutaleyelocation = new Vector2(800, 100);
                    brutalnoselocation = new Vector2(800, 100);
                    brutalmouthlocation = new Vector2(800, 100);

                    break;
                case 5:
                    brutalfaceimage = face5base1image;
                    brutalface2image = face5base2image;
                    brutalface3image = face5base3image;
                    brutalface4image = face5base4image;

                    brutaleyeimage = face5eye1image;
                    brutaleye2image = face5eye2image;
                    brutaleye3image = face5eye3image;
                    brutaleye4image = face5eye4image;

                    brutalnoseimage = face5nose1image;
                    brutalnose2image = face5nose2image;
                    brutalnose3image = face5nose3image;
                    brutalnose4image = face5nose4image;

                    brutalmouthimage = face5mouth1image;
                    brutalmouth2image = face5mouth2image;
                    brutalmouth3image = face5mouth3image;
                    brutalmouth4image = face5mouth4image;

                    brutalfacepunchedimage = face5punchedimage;
                    brutaleyepunchedimage = face5eyepunchedimage;
                    brutalnosepunchedimage = face5nosepunchedimage;
                    brutalmouthpunchedimage = face5mouthpunchedimage;
                    brutaleyewinkimage = face5eyewinkimage;

                    brutalfacelocation = new Vector2(800, 100);
                    brutaleyelocation = new Vector2(800, 100);
                    brutalnoselocation = new Vector2(800, 100);
                    brutalmouthlocation = new Vector2(800, 100);

                    break;
                case 6:
                    brutalfaceimage = face6base1image;
                    brutalface2image = face6base2image;
                    brutalface3image = face6base3image;
                    brutalface4image = face6base4image;

                    brutaleyeimage = face6eye1image;
                    brutaleye2image = face6eye2image;
                    brutaleye3image = face6eye3image;
                    brutaleye4image = face6eye4image;

                    brutalnoseimage = face6nose1image;
                    brutalnose2image = face6nose2image;
                    brutalnose3image = face6nose3image;
                    brutalnose4image = face6nose4image;

                    brutalmouthimage = face6mouth1image;
                    brutalmouth2image = face6mouth2image;
                    brutalmouth3image = face6mouth3image;
                    brutalmouth4image = face6mouth4image;

                    brutalfacepunchedimage = face6punchedimage;
                    brutaleyepunchedimage = face6eyepunchedimage;
                    brutalnosepunchedimage = face6nosepunchedimage;
                    brutalmouthpunchedimage = face6mouthpunchedimage;
                    brutaleyewinkimage = face6eyewinkimage;

                    // Face 6 is the only set whose base image starts at a different point (725,
                    // 45) from its eye, nose and mouth (800, 100).
                    brutalfacelocation = new Vector2(725, 45);
                    brutaleyelocation = new Vector2(800, 100);
                    brutalnoselocation = new Vector2(800, 100);
                    brutalmouthlocation = new Vector2(800, 100);

                    break;
                // Same assignments as case 1, so an unset or out-of-range face number still leaves
                // usable textures.
                default:
                    brutalfaceimage = face1base1image;
                    brutalface2image = face1base2image;
                    brutalface3image = face1base3image;
                    brutalface4image = face1base4image;

                    brutaleyeimage = face1eye1image;
                    brutaleye2image = face1eye2image;
                    brutaleye3image = face1eye3image;
                    brutaleye4image = face1eye4image;

                    brutalnoseimage = face1nose1image;
                    brutalnose2image = face1nose2image;
                    brutalnose3image = face1nose3image;
                    brutalnose4image = face1nose4image;

                    brutalmouthimage = face1mouth1image;
                    brutalmouth2image = face1mouth2image;
                    brutalmouth3image = face1mouth3image;
                    brutalmouth4image = face1mouth4image;

                    brutalfacepunchedimage = face1punchedimage;
                    brutaleyepunchedimage = face1eyepunchedimage;
                    brutalnosepunchedimage = face1nosepunchedimage;
                    brutalmouthpunchedimage = face1mouthpunchedimage;
                    brutaleyewinkimage = face1eyewinkimage;

                    brutalfacelocation = new Vector2(800, 200);
                    brutaleyelocation = new Vector2(800, 200);
                    brutalnoselocation = new Vector2(800, 200);
                    brutalmouthlocation = new Vector2(800, 200);

                    break;

            }

        }


        /// <summary>
        /// Slides all four face parts horizontally by enemyfacemovefactor. It turns around at the
        /// edges and pins every part to the top of the screen. Only direction 4 (leftward) and 6
        /// (rightward) move the face; any other value leaves X unchanged.
        /// </summary>
        public void moveFace()
        {

            //make him jump around..

            if (enemyfacedirection == 4)
            {

                // Every part moves by the same amount so the offsets between base, eye, nose and
                // mouth stay fixed.
                brutalfacelocation.X -= enemyfacemovefactor;
                brutaleyelocation.X -= enemyfacemovefactor;
                brutalnoselocation.X -= enemyfacemovefactor;
                brutalmouthlocation.X -= enemyfacemovefactor;

                // The turn is tested on the base X alone, after the move, so the face can
                // overshoot by up to one step. For example, with factor 8, X goes 104, 96, and
                // then it turns.
                if (brutalfacelocation.X < 100)
                {

                    enemyfacedirection = 6;

                }

            }
            else if (enemyfacedirection == 6)
            {

                brutalfacelocation.X += enemyfacemovefactor;
                brutaleyelocation.X += enemyfacemovefactor;
                brutalnoselocation.X += enemyfacemovefactor;
                brutalmouthlocation.X += enemyfacemovefactor;

                if (brutalfacelocation.X > 900)
                {

                    enemyfacedirection = 4;

                }

            }


            // Y is forced to 0 every call, so the Y set in loadFaceGraphics only lasts until the
            // first move.
            brutalfacelocation.Y = 0;
            brutaleyelocation.Y = 0;
            brutalnoselocation.Y = 0;
            brutalmouthlocation.Y = 0;


        }//end of move face


        /// <summary>
        /// Runs the opponent's attack cycle. A cooldown counter starts an attack on a random side,
        /// a second counter times the swing until damage lands, and shoulder-button presses block
        /// the matching side. In a boss fight, blocking both fists locks the opponent until a
        /// longer cooldown releases it. Blocks are edge-triggered against oldpad1, so a held button
        /// blocks only on the frame it goes down.
        /// </summary>
        public void checkEnemyAttack()
        {

            // While idle the cooldown counter keeps rising even when locked, which lets the same
            // counter drive both the next attack and the unlock below.
            if (enemyattacking == false)
            {
                enemyattackcounter++;
                // A locked opponent never starts an attack here. Its counter is not reset, so it
                // keeps climbing toward the unlock threshold.
                if (enemyattackcounter > enemytimetoattack && enemylocked == false)
                {
                    enemyattackcounter = 0;
                    enemyattacking = true;
                    // Next(0, 10) yields 0 to 9, so values 0 to 5 choose left: six chances in ten
                    // when neither fist is locked.
                    randomholder = randomattack.Next(0, 10);
                    //left punch if less then 6..
                    if (randomholder < 6 && enemylockedleftfist == false)
                    {
                        enemyattackdirection = 4;
                        enemyattackdisplaylocationX = 200;
                    }
                    else if (enemylockedrightfist == false)
                    {
                        // Right is used when the roll favours right or left is locked, provided
                        // the right fist is free.
                        enemyattackdirection = 6;
                        enemyattackdisplaylocationX = 800;
                    }
                    else
                    {
                        // When both fists are locked, this falls back to left.
                        enemyattackdirection = 4;
                        enemyattackdisplaylocationX = 200;

                    }
                }//end of locked check..


                // The unlock waits three cooldown lengths. For example, with enemytimetoattack at
                // 60, the lock lifts on the call that takes the counter to 181. It restores the
                // normal speed of 8 and frees both fists.
                if (enemyattackcounter > (enemytimetoattack * 3) && enemylocked == true)
                {
                    enemylocked = false;
                    enemylockedleftfist = false;
                    enemylockedrightfist = false;
                    enemyfacemovefactor = 8;
                }
            }


            // The swing phase runs only for an unlocked attacker. A lock set during blocking
            // cancels the swing by clearing enemyattacking.
            if (enemyattacking == true && enemylocked == false)
            {

                // Counts swing duration. Damage resolves on the call after the counter passes
                // enemyattacktimetocomplete.
                enemyattackingcounter++;

                //if they didn't get hit.. damage the player...
                if (enemyattackingcounter > enemyattacktimetocomplete)
                {

                    // Damage and the groan happen only when no block was registered during the
                    // swing. Afterwards blocked is cleared so the next swing starts unblocked.
                    if (blocked == false)
                    {

                        brutaldamage = brutaldamage - enemyattackpower;
                        groan.Play();

                    }

                    // This completion step runs before the block checks below in the same call.
                    enemyattackingcounter = 0;
                    enemyattacking = false;
                    blocked = false;
                }


                //check if they blocked it on correct side..



                //left side....
                if (pad1.Buttons.LeftShoulder == ButtonState.Pressed && oldpad1.Buttons.LeftShoulder == ButtonState.Released && enemyattackdirection == 4)
                {
                    // Reached only when the left shoulder goes from released to pressed this frame
                    // and the attack comes from direction 4. Pressing the wrong side does nothing.
                    blocked = true;
                    // Outside boss fights a block only cancels damage. In a boss fight it also
                    // pins that fist and halves the movement speed from 8 to 4.
                    if (bossfight == true)
                    {
                        enemylockedleftfist = true;
                        enemyfacemovefactor = 4;
                        // When the other fist is already pinned, the opponent becomes fully
                        // locked. Its speed drops to 0, the current attack ends with no damage
                        // check, and the block flag is cleared.
                        if (enemylockedrightfist == true)
                        {
                            enemylocked = true;
                            blocked = false;
                            enemyattacking = false;
                            enemyfacemovefactor = 0;
                        }
                    }
                }

                //right side...
                if (pad1.Buttons.RightShoulder == ButtonState.Pressed && oldpad1.Buttons.RightShoulder == ButtonState.Released && enemyattackdirection == 6)
                {
                    // This mirrors the left block for the right shoulder and attacks from
                    // direction 6.
                    blocked = true;
                    if (bossfight == true)
                    {
                        enemylockedrightfist = true;
                        enemyfacemovefactor = 4;
                        if (enemylockedleftfist == true)
                        {
                            enemylocked = true;
                            blocked = false;
                            enemyattacking = false;
                            enemyfacemovefactor = 0;
                        }
                    }
                }


            }//end of enemy attacking
        }


        /// <summary>
        /// Puts the attack cycle back to idle. It clears both counters, any block, the player's
        /// unleashed-attack flags and all lock state, and restores the face speed of 8 that the
        /// unlock path also uses.
        /// </summary>
        public void resetTimers()
        {
            enemyattacking = false;
            enemyattackcounter = 0;
            enemyattackingcounter = 0;
            enemyfacemovefactor = 8;
            blocked = false;
            playerleftattackunleashed = false;
            playerrightattackunleashed = false;
            enemylockedleftfist = false;
            enemylockedrightfist = false;
            enemylocked = false;
        }




        #endregion


        #region Ending Sequence

        /// <summary>
        /// Shifts the ending background color one step every sixth call. R falls until it reaches
        /// 87, and G then climbs to 250. The color is rebuilt on every call even when no step
        /// happens.
        /// </summary>
        public void endColor()
        {


            // Starting from 0, the first step happens on the seventh call. After each step the
            // counter is reset to 0 and then incremented to 1, so later steps come every six
            // calls.
            if (endingcolorcounter > 5)
            {
                // R stops at 87. From the reset value of 195 that takes 108 steps.
                if (endingcolorR > 87)
                {
                    endingcolorR--;
                }
                // G only starts rising once R is below 90, so green does not move until red has
                // nearly finished fading.
                if (endingcolorR < 90 && endingcolorG < 250)
                {
                    endingcolorG++;
                }

                endingcolorcounter = 0;
            }

            // The color is rebuilt from the three channel fields so that drawing code reading
            // endingcolor sees the current values.
            endingcolor = new Color(endingcolorR, endingcolorG, endingcolorB);

            endingcolorcounter++;
        }

        /// <summary>
        /// Animates the falling figure every sixth call, using the same counter pattern as
        /// endColor. It cycles three frames, drifts left and down, and speeds up once the
        /// background green reaches 220, which ties the figure's motion to endColor's progress.
        /// </summary>
        public void moveDude()
        {

            // Steps happen only when the counter has passed 5. The counter is reset here and
            // incremented at the end, so steps come six calls apart.
            if (dudefallingcounter > 5)
            {
                // Frames run 1 → 2 → 3 → 1. A frame number outside 1 to 3 leaves the image as it
                // is.
                switch (dudefallinganimationframe)
                {
                    case 1:

                        dudefallingdisplayimage = dudefallingimage2;
                        dudefallinganimationframe = 2;
                        break;
                    case 2:
                        dudefallingdisplayimage = dudefallingimage3;
                        dudefallinganimationframe = 3;

                        break;
                    case 3:

                        dudefallingdisplayimage = dudefallingimage1;
                        dudefallinganimationframe = 1;

                        break;

                }




                // Before green reaches 220 the figure drifts 3 pixels left per step.
                if (endingcolorG < 220)
                {
                    dudefallinglocationX -= 3;
                }
                else
                {
                    // After the threshold it moves 17 pixels left per step and gains an extra
                    // pixel of fall, 2 per step in total. It also raises
                    // dudefallingforwardmovement.
                    dudefallinglocationX -= 17;
                    dudefallinglocationY += 1;
                    dudefallingforwardmovement = true;
                }


                // A 1-pixel fall applies on every step in both branches.
                dudefallinglocationY += 1;



                dudefallingcounter = 0;
            }


            // Runs on every call, step or not, so the counter measures calls since the last step.
            dudefallingcounter++;


        }

        /// <summary>
        /// Plays the first ending phase as a timeline over endtimingcounter. The boss destruction
        /// goes through six frames, then a falling sequence of five frames follows. At the end it
        /// hands over to the endsequence2 phase. activatesoundonce makes each sound start only once
        /// inside its time window.
        /// </summary>
        public void endSequencing1()
        {

            // For calls 0 to 119, the first boss frame shows and the ending song starts once.
            // resetEnding arms activatesoundonce so this fires.
            if (endtimingcounter < 120)
            {
                bossdestroydisplayimage = bossdestroy1image;

                // The flag is cleared right after starting the song, so the song is not restarted
                // on each of the 120 calls.
                if (activatesoundonce == true)
                {

                    activatesoundonce = false;

                    MediaPlayer.Play(endingsong);
                    MediaPlayer.IsRepeating = false;
                }
            }
            else if (endtimingcounter < 180)
            {

                // Calls 120 to 179 show frame 2 and re-arm the flag so the explosion window can
                // use it.
                bossdestroydisplayimage = bossdestroy2image;
                activatesoundonce = true;
            }
            else if (endtimingcounter < 240)
            {

                // Calls 180 to 239 show frame 3 and play the explosion once.
                bossdestroydisplayimage = bossdestroy3image;

                if (activatesoundonce == true)
                {
                    bossexplosion.Play();
                    activatesoundonce = false;
                }
            }
            else if (endtimingcounter < 270)
            {
                bossdestroydisplayimage = bossdestroy4image;
            }
            else if (endtimingcounter < 300)
            {
                bossdestroydisplayimage = bossdestroy5image;
            }
            else if (endtimingcounter < 310)
            {
                // From call 300, the falling images start while the last boss frames finish. At
                // 310 the boss image is blanked and stays blank.
                spacefalldisplayimage = spacefall1image;
                bossdestroydisplayimage = bossdestroy6image;
            }
            else if (endtimingcounter < 320)
            {
                spacefalldisplayimage = spacefall2image;
                bossdestroydisplayimage = blankimage;
            }
            else if (endtimingcounter < 330)
            {
                spacefalldisplayimage = spacefall3image;

            }
            else if (endtimingcounter < 340)
            {
                spacefalldisplayimage = spacefall4image;

            }
            else if (endtimingcounter < 345)
            {
                spacefalldisplayimage = spacefall5image;

            }
            else
            {
                // At 345 and beyond, the phase hands over to the next one. The counter restarts
                // and activatesoundonce is re-armed. The increment below still runs, so the next
                // phase begins with the counter at 1.
                endsequence1 = false;
                endsequence2 = true;
                endtimingcounter = 0;

                activatesoundonce = true;


            }


            // Advancing after the checks makes the first call use 0, so every window above starts
            // exactly at its lower bound.
            endtimingcounter++;
        }

        /// <summary>
        /// Alternates two text slots to show the credits. The active slot slides in from the right
        /// at 30 pixels per call while the other slides out. The slot then holds until the timer
        /// passes 160, after which the slot that left is reset to 1300, made active, and given its
        /// next text through changeCredit. After the tenth switch it ends the phase.
        /// </summary>
        public void scrollCredits()
        {

            // Slot 1 starts at X 1300 after resetEnding. 1300 − 30 × 25 = 550 is the first value
            // not above 570, so it arrives after 25 calls.
            if (credittoactivate == 1)
            {

                if (credit1scrollX > 570)
                {
                    // Both slots move together during the slide, so the outgoing text clears off
                    // to the left while the new one comes in.
                    credit1scrollX -= 30;
                    credit2scrollX -= 30;
                }
                else
                {
                    // After arrival only the outgoing slot keeps moving. The incoming text holds
                    // for 161 calls.
                    creditscrolltimer++;
                    credit2scrollX -= 30;

                    if (creditscrolltimer > 160)
                    {
                        creditscrolltimer = 0;
                        // The finished slot jumps back off-screen right to become the next
                        // arrival. credittodisplay is raised before changeCredit so that the new
                        // text matches the new number.
                        credit2scrollX = 1300;
                        credittoactivate = 2;
                        credittodisplay++;
                        changeCredit();
                    }

                }

            }

            // This is a separate if, not an else. A switch from slot 1 to 2 above therefore also
            // runs this block in the same call, and the new slot moves 30 pixels at once.
            if (credittoactivate == 2)
            {

                // This mirrors the slot 1 logic with the two slots swapped.
                if (credit2scrollX > 570)
                {
                    credit1scrollX -= 30;
                    credit2scrollX -= 30;
                }
                else
                {
                    creditscrolltimer++;
                    credit1scrollX -= 30;

                    if (creditscrolltimer > 160)
                    {
                        creditscrolltimer = 0;
                        credit1scrollX = 1300;
                        credittoactivate = 1;
                        credittodisplay++;
                        changeCredit();
                    }
                }

            }


            // credittodisplay starts at 1 and rises by one per switch, so the phase ends after the
            // tenth switch. Here it hands over to the endsequence3 phase and re-arms the sound
            // flag used by endSequencing2.
            if (credittodisplay > 10)
            {

                endsequence2 = false;
                endsequence3 = true;

                activatesoundonce = true;

            }

        }

        /// <summary>
        /// Writes the credit text for the number just reached into the slot that is about to slide
        /// in. Slot 2 becomes active on even numbers and slot 1 on odd ones, so even cases set
        /// credit2 and odd cases set credit1. Numbers with no case leave both texts unchanged.
        /// </summary>
        public void changeCredit()
        {

            // Number 1 has no case because resetEnding already puts the first credit text in
            // credit1.
            switch (credittodisplay)
            {

                // Number 2 is the first switch, to slot 2.
                case 2:
                    credit2 = "Design by : DALSAZO";
                    break;
                case 3:
                    credit1 = "Sound by : DALSAZO";
                    break;
                case 4:
                    credit2 = "Music by : DALSAZO";
                    break;
                case 5:
                    credit1 = "Graphics by : DALSAZO";
                    break;
                case 6:
                    credit2 = "Programmed by : DALSAZO";
                    break;
                case 7:
                    credit1 = "Drinks by : TAPS MCGILL";
                    break;
                case 8:
                    credit2 = "       An\r\n SolvoDor / ObviDex\r\n      co-production";
                    break;
                case 9:
                    credit1 = "Have a nice day...";
                    break;
                case 10:
                    // Late numbers blank their slot, so the final slides carry empty text.
                    credit2 = "";
                    break;
                case 11:
                    credit1 = "";
                    break;
                case 12:
                    credit2 = "";
                    break;


            }

        }

        /// <summary>
        /// Plays the ground-impact phase over endtimingcounter. Nothing is drawn for the first 60
        /// calls. Then four impact frames show, 4 calls each, with the impact sound once. The
        /// background flashes until call 200, and then the phase hands over to the endsequence4
        /// phase.
        /// </summary>
        public void endSequencing2()
        {


            // For calls below 60 only the color rebuild and the counter increment at the bottom
            // run.
            if (endtimingcounter >= 60)
            {


                // Calls 60 to 75 step through four frames, four calls apiece.
                if (endtimingcounter < 64)
                {
                    dudehitsgrounddisplayimage = dudehitsground1;
                }
                else if (endtimingcounter < 68)
                {
                    dudehitsgrounddisplayimage = dudehitsground2;
                }
                else if (endtimingcounter < 72)
                {
                    dudehitsgrounddisplayimage = dudehitsground3;
                }
                else if (endtimingcounter < 76)
                {
                    dudehitsgrounddisplayimage = dudehitsground4;

                    // This fires once because scrollCredits re-armed activatesoundonce when it
                    // ended. It is cleared right away so the remaining calls of this window stay
                    // silent.
                    if (activatesoundonce == true)
                    {
                        activatesoundonce = false;
                        dudehitsground.Play();
                    }
                }
                else if (endtimingcounter < 200)
                {
                    // The impact image is blanked for calls 76 to 199.
                    dudehitsgrounddisplayimage = blankimage;

                    // While R is below 248 it jumps by 120 each call. Once it passes 247 all three
                    // channels drop to zero, so the background keeps switching between red tones
                    // and black.
                    if (endingcolorR < 248)
                    {
                        endingcolorR += 120;
                    }

                    if (endingcolorR > 247)
                    {
                        endingcolorR = 0;
                        endingcolorG = 0;
                        endingcolorB = 0;

                    }




                }
                else
                {
                    // From call 200 the phase ends and the counter restarts for the next phase.
                    endtimingcounter = 0;
                    endsequence3 = false;
                    endsequence4 = true;
                }

            }

            // The color is rebuilt every call so the flashing values above reach the drawing code.
            endingcolor = new Color(endingcolorR, endingcolorG, endingcolorB);

            endtimingcounter++;

        }

        /// <summary>
        /// Returns every field used by the ending back to its starting value: color, falling
        /// figure, boss and fall images, timeline counter, credit slots and texts, impact image,
        /// crater and post-cinema timers, the cycling scroll color, the sound flag and the wind
        /// timer. It must run before the ending phases start, because their windows and slide
        /// distances assume these values.
        /// </summary>
        public void resetEnding()
        {
            endingcounter = 0;
            endingscreen = false;
            endcinemaover = false;
            // The packed color and its three channel fields are set to the same values, so
            // endColor's first rebuild causes no jump.
            endingcolor = new Color(195, 87, 255);
            endingcolorR = 195;
            endingcolorG = 87;
            endingcolorB = 255;
            endingcolorcounter = 0;
            dudefallingdisplayimage = dudefallingimage1;
            // The figure starts off-screen to the right and drifts in through moveDude.
            dudefallinglocationX = 1300;
            dudefallinglocationY = 0;
            dudefallingcounter = 0;
            dudefallingforwardmovement = false;
            dudefallinganimationframe = 1;
            spacefalldisplayimage = blankimage;
            bossdestroydisplayimage = bossdestroy1image;
            endtimingcounter = 0;
            endsequence4 = false;



            // Slot 1 starts off-screen at 1300 and slot 2 at 450 with empty text. The first slide
            // therefore brings in credit1 while an empty slot 2 leaves.
            credit1scrollX = 1300;
            credit2scrollX = 450;

            // This is credit number 1, which changeCredit has no case for.
            credit1 = "Game by : DALSAZO";
            credit2 = "";
            creditscrolltimer = 0;
            credittoactivate = 1;
            credittodisplay = 1;

            dudehitsgrounddisplayimage = blankimage;
            craterlakeY = 0;
            crateroutlookY = 0;
            cratertimer = 0;
            endcinemapost = false;
            endcinemaposttimer = 0;

            scrollingcolor2 = new Color(255, 0, 0);
            scrollcolor2G = 0;
            scrollcolor2R = 255;
            scrollcolor2B = 0;
            scrollcolor2counter = 0;

            // Armed so that endSequencing1 starts the ending song on its first call.
            activatesoundonce = true;

            windnoisetimer = 0;

        }

        /// <summary>
        /// Cycles scrollingcolor2 through seven colors, holding each for about seven calls. A color
        /// changes only when scrollcolor2counter hits a listed value. Between those values the
        /// channels keep their last settings.
        /// </summary>
        public void scrollColor2()
        {


            // The counter is tested before it is incremented. From the reset value of 0, the first
            // call matches nothing and leaves the reset red in place.
            switch (scrollcolor2counter)
            {

                // Counter values 1, 7, 14, 21, 28, 35 and 42 each set a color. Red holds for six
                // calls and each later color for seven.
                case 1:
                    scrollcolor2R = 255;
                    scrollcolor2G = 0;
                    scrollcolor2B = 0;
                    break;

                case 7:
                    scrollcolor2R = 255;
                    scrollcolor2G = 255;
                    scrollcolor2B = 0;
                    break;
                case 14:
                    scrollcolor2R = 255;
                    scrollcolor2G = 255;
                    scrollcolor2B = 255;
                    break;
                case 21:
                    scrollcolor2R = 0;
                    scrollcolor2G = 255;
                    scrollcolor2B = 255;
                    break;
                case 28:
                    scrollcolor2R = 0;
                    scrollcolor2G = 0;
                    scrollcolor2B = 255;
                    break;
                case 35:
                    scrollcolor2R = 0;
                    scrollcolor2G = 0;
                    scrollcolor2B = 0;
                    break;
                // At 42 the counter goes back to 0, and the increment below makes it 1. The next
                // call therefore re-enters case 1, so this olive color lasts only one call.
                case 42:
                    scrollcolor2R = 125;
                    scrollcolor2G = 125;
                    scrollcolor2B = 0;
                    scrollcolor2counter = 0;
                    break;




            }

            // The color is rebuilt every call from the channel fields.
            scrollcolor2counter++;

            scrollingcolor2 = new Color(scrollcolor2R, scrollcolor2G, scrollcolor2B);


        }

        #endregion

        #region INTRO TEXT COLORS

        /// <summary>
        /// Brightens four intro text colors in turn. Each starts once introtimer passes 100, 200,
        /// 300 or 400, and then every channel rises by 1 per call until red reaches 200. introtimer
        /// is only read here and is not advanced.
        /// </summary>
        public void introColorControl()
        {



            // Only R is tested, so G and B rise in step with it. They end 200 higher than their
            // own start minus R's start, not necessarily at 200.
            if (introtimer > 100)
            {
                if (introcolor1R < 200)
                {
                    introcolor1R++;
                    introcolor1G++;
                    introcolor1B++;
                }
            }


            if (introtimer > 200)
            {
                if (introcolor2R < 200)
                {
                    introcolor2R++;
                    introcolor2G++;
                    introcolor2B++;
                }
            }


            if (introtimer > 300)
            {
                if (introcolor3R < 200)
                {
                    introcolor3R++;
                    introcolor3G++;
                    introcolor3B++;
                }
            }

            if (introtimer > 400)
            {
                if (introcolor4R < 200)
                {
                    introcolor4R++;
                    introcolor4G++;
                    introcolor4B++;
                }
            }



            // All four colors are rebuilt every call, including those that have not started fading
            // yet.
            introcolor1 = new Color(introcolor1R, introcolor1G, introcolor1B);
            introcolor2 = new Color(introcolor2R, introcolor2G, introcolor2B);
            introcolor3 = new Color(introcolor3R, introcolor3G, introcolor3B);
            introcolor4 = new Color(introcolor4R, introcolor4G, introcolor4B);


        }

        #endregion

        /// <summary>
        /// Adds a cash reward chosen by fightselectionchoice: 10000, 20000 or 30000 for choices 0,
        /// 1 and 2. Any other value adds nothing.
        /// </summary>
        public void bestowGifts()
        {

            switch (fightselectionchoice)
            {

                case 0:
                    totalplayercash += 10000;
                    break;
                case 1:
                    totalplayercash += 20000;
                    break;
                case 2:
                    totalplayercash += 30000;
                    break;

            }


        }

        /// <summary>
        /// Checks the entered code digits in codemenuenteredcode. The first Count − 5 digits are
        /// summed, and the sum is compared with a three-digit number made from positions 20 to 22.
        /// The sum of those three digits is then compared with a two-digit number made from
        /// positions 23 and 24. The array must hold at least 25 digits because those positions are
        /// read directly.
        /// </summary>
        public void testCode()
        {


            // All four totals are cleared first so that results from an earlier check do not carry
            // over.
            codeaddedup = 0;
            codechecksum = 0;

            codeadded2 = 0;
            codechecksum2 = 0;



            // With a 25-digit code this sums positions 0 to 19, leaving the five check digits out.
            for (int i = 0; i < ((codemenuenteredcode.Count()) - 5); i++)
            {
                codeaddedup += codemenuenteredcode[i];
            }


            // Digits 20, 21 and 22 form one number. For example, 0, 8, 7 gives 87, which is what
            // the first twenty digits must sum to.
            codechecksum = (codemenuenteredcode[20] * 100) + (codemenuenteredcode[21] * 10) + (codemenuenteredcode[22]);

            codeadded2 = (codemenuenteredcode[20]) + (codemenuenteredcode[21]) + (codemenuenteredcode[22]);

            // Digits 23 and 24 form a two-digit number. For the example above, 0 + 8 + 7 = 15, so
            // they must be 1 and 5.
            codechecksum2 = (codemenuenteredcode[23] * 10) + codemenuenteredcode[24];



            // A fixed combination of all four totals also sets extragame and plays its own sound.
            // This is independent of the validity test below.
            if (codeaddedup == 97 && codeadded2 == 14 && codechecksum == 626 && codechecksum2 == 43)
            {
                woooo.Play();
                extragame = true;
            }

            // The code is valid only when both checksum pairs match. Any mismatch plays the error
            // sound and leaves validcode unchanged.
            if (codeaddedup == codechecksum && codeadded2 == codechecksum2)
            {

                chaching.Play();
                validcode = true;
            }
            else
            {
                errornoise.Play();
            }

        }


        /// <summary>
        /// Produces one code digit in systemcodeactualnumbertoencode for position
        /// systemcodeitemtoimplant. Most positions encode game state plus systemcodeoffset.
        /// Positions 16 to 19 are always 0, and positions 20 to 24 copy checksum characters without
        /// the offset. A result above 9 has 10 taken off once, so offset values keep digits in 0 to
        /// 9.
        /// </summary>
        public void createCode()
        {



            // Cleared first so that a position with no case yields 0.
            systemcodeactualnumbertoencode = 0;


            // Positions 0 to 24 match the 25 digits that testCode reads.
            switch (systemcodeitemtoimplant)
            {

                case 0:
                    // Position 0 is the offset by itself.
                    systemcodeactualnumbertoencode = systemcodeoffset;
                    break;
                case 1:
                    // Positions 1 to 6 are the first six characters of cashonhandarray, each
                    // converted to a digit and offset through checkNumber type 1.
                    checkNumber(cashonhandarray[0], 1);
                    break;
                case 2:
                    checkNumber(cashonhandarray[1], 1);
                    break;
                case 3:
                    checkNumber(cashonhandarray[2], 1);
                    break;
                case 4:
                    checkNumber(cashonhandarray[3], 1);
                    break;
                case 5:
                    checkNumber(cashonhandarray[4], 1);
                    break;
                case 6:
                    checkNumber(cashonhandarray[5], 1);
                    break;
                // Only the highest owned item in this priority order counts: item 10 gives 5, item
                // 9 gives 4, item 6 gives 3, item 5 gives 2 and item 1 gives 1, each before the
                // offset.
                case 7:

                    if (shopitem10purchased == true)
                    {
                        systemcodeactualnumbertoencode = 5 + systemcodeoffset;
                    }
                    else if (shopitem9purchased == true)
                    {
                        systemcodeactualnumbertoencode = 4 + systemcodeoffset;
                    }
                    else if (shopitem6purchased == true)
                    {
                        systemcodeactualnumbertoencode = 3 + systemcodeoffset;
                    }
                    else if (shopitem5purchased == true)
                    {
                        systemcodeactualnumbertoencode = 2 + systemcodeoffset;
                    }
                    else if (shopitem1purchased == true)
                    {
                        systemcodeactualnumbertoencode = 1 + systemcodeoffset;
                    }
                    else
                    {
                        systemcodeactualnumbertoencode = systemcodeoffset;
                    }


                    break;

                // The two flags are packed as bits: item 2 alone gives 1, item 3 alone gives 2,
                // and both give 3.
                case 8:

                    if (shopitem2purchased == true && shopitem3purchased == true)
                    {
                        systemcodeactualnumbertoencode = 3 + systemcodeoffset;
                    }
                    else if (shopitem3purchased == true)
                    {
                        systemcodeactualnumbertoencode = 2 + systemcodeoffset;
                    }
                    else if (shopitem2purchased == true)
                    {
                        systemcodeactualnumbertoencode = 1 + systemcodeoffset;
                    }
                    else
                    {
                        systemcodeactualnumbertoencode = systemcodeoffset;
                    }

                    break;
                // A single flag, 1 when set.
                case 9:

                    if (bropack1 == true)
                    {
                        systemcodeactualnumbertoencode = 1 + systemcodeoffset;
                    }
                    else
                    {
                        systemcodeactualnumbertoencode = systemcodeoffset;
                    }
                    break;


                // Positions 10 to 12 are the first three characters of playerstrengtharray, offset
                // like the cash digits.
                case 10:
                    checkNumber(playerstrengtharray[0], 1);
                    break;
                case 11:
                    checkNumber(playerstrengtharray[1], 1);
                    break;
                case 12:
                    checkNumber(playerstrengtharray[2], 1);
                    break;
                case 13:
                    // The equipped weapon number is added directly. For example, weapon 6 with
                    // offset 7 gives 13, which wraps to 3 below.
                    systemcodeactualnumbertoencode = playerequippedweapon + systemcodeoffset;
                    break;

                case 14:

                    // As with position 7, only the highest achievement in this order counts: 11
                    // gives 3, 9 gives 2 and 7 gives 1.
                    if (achieveable11unlocked == true)
                    {
                        systemcodeactualnumbertoencode = 3 + systemcodeoffset;
                    }
                    else if (achieveable9unlocked == true)
                    {
                        systemcodeactualnumbertoencode = 2 + systemcodeoffset;
                    }
                    else if (achieveable7unlocked == true)
                    {
                        systemcodeactualnumbertoencode = 1 + systemcodeoffset;
                    }
                    else
                    {
                        systemcodeactualnumbertoencode = systemcodeoffset;
                    }

                    break;

                case 15:
                    // These two achievements are packed as bits: 10 alone gives 1, 12 alone gives
                    // 2, and both give 3.
                    if (achieveable10unlocked == true && achieveable12unlocked == true)
                    {
                        systemcodeactualnumbertoencode = 3 + systemcodeoffset;
                    }
                    else if (achieveable12unlocked == true)
                    {
                        systemcodeactualnumbertoencode = 2 + systemcodeoffset;
                    }
                    else if (achieveable10unlocked == true)
                    {
                        systemcodeactualnumbertoencode = 1 + systemcodeoffset;
                    }
                    else
                    {
                        systemcodeactualnumbertoencode = systemcodeoffset;
                    }

                    break;

                // Positions 16 to 19 are fixed at 0, with no offset.
                case 16:
                    systemcodeactualnumbertoencode = 0;
                    break;
                case 17:
                    systemcodeactualnumbertoencode = 0;
                    break;
                case 18:
                    systemcodeactualnumbertoencode = 0;
                    break;
                case 19:
                    systemcodeactualnumbertoencode = 0;
                    break;
                case 20:
                    // Type 2 and type 3 skip the offset, so the checksum digits are stored as raw
                    // digits.
                    checkNumber(systemcodechecksumarray[0], 2);
                    break;
                case 21:
                    checkNumber(systemcodechecksumarray[1], 2);
                    break;
                case 22:
                    checkNumber(systemcodechecksumarray[2], 2);
                    break;
                case 23:
                    // Positions 23 and 24 carry the second checksum.
                    checkNumber(systemcodechecksum2array[0], 3);
                    break;
                case 24:
                    checkNumber(systemcodechecksum2array[1], 3);
                    break;
            }

            // A single subtraction is enough while every input stays at or below 19. For example,
            // offset 9 plus a value of 5 gives 14, which becomes 4.
            if (systemcodeactualnumbertoencode > 9)
            {
                systemcodeactualnumbertoencode -= 10;

            }

        }

        /// <summary>
        /// Converts one character to its digit value in systemcodeactualnumbertoencode. Any
        /// character other than 0 to 9 becomes 0. Type 1 then adds systemcodeoffset, and every
        /// other type leaves the raw digit, so the caller's range check does the wrapping.
        /// </summary>
        public void checkNumber(char incomingtext, int type)
        {

            // The char is switched on as a one-character string, so each digit is matched
            // literally.
            switch (incomingtext.ToString())
            {

                case "1":
                    systemcodeactualnumbertoencode = 1;


                    break;
                case "2":
                    systemcodeactualnumbertoencode = 2;


                    break;
                case "3":
                    systemcodeactualnumbertoencode = 3;


                    break;
                case "4":
                    systemcodeactualnumbertoencode = 4;


                    break;
                case "5":
                    systemcodeactualnumbertoencode = 5;


                    break;
                case "6":
                    systemcodeactualnumbertoencode = 6;


                    break;
                case "7":
                    systemcodeactualnumbertoencode = 7;

                    break;
                case "8":
                    systemcodeactualnumbertoencode = 8;

                    break;
                case "9":
                    systemcodeactualnumbertoencode = 9;


                    break;
                case "0":
                    systemcodeactualnumbertoencode = 0;


                    break;
                // Any non-digit character, including a space, encodes as 0 rather than failing.
                default:
                    systemcodeactualnumbertoencode = 0;

                    break;




            }

            // Only type 1 adds the offset. createCode uses type 1 for cash and strength digits,
            // and types 2 and 3 for the checksum digits.
            if (type == 1)
            {

                systemcodeactualnumbertoencode = systemcodeactualnumbertoencode + systemcodeoffset;
            }

        }


    }






}
