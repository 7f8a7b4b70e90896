/*
 * Runs the whole game one frame at a time as a state machine of boolean screen flags: intro,
 * title, main menu, fight selection, get-ready fade, shop and its static transition, info pages,
 * ending cinema, celebrate screen, code and equip menus, fight countdown, fight loop and win/lose
 * results. All four gamepads are read first, and one of them is copied into pad1 to drive every
 * menu. Each screen is a separate if, so a flag set by an earlier block can be acted on later in
 * the same call. Button presses are found by comparing pad1 with oldpad1, which is saved at the
 * end. The justpressed flag stops one press from firing a second handler later in the same frame.
 */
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
    /// This is the main type for your game.
    /// </summary>
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {

        /// <summary>
        /// Counters in this method go up once per call, so every delay and animation below is
        /// measured in frames, not seconds; waitcounter in particular is shared by the title,
        /// countdown and result screens.
        /// </summary>
        protected override void Update(GameTime gameTime)
        {
            // first XNA call to get pad1 information
            universalpad1 = GamePad.GetState(PlayerIndex.One);
            // All four pads are polled every frame, even after one has been chosen, so that on the
            // title screen any pad can claim control by pressing A or Back.
            universalpad2 = GamePad.GetState(PlayerIndex.Two);
            universalpad3 = GamePad.GetState(PlayerIndex.Three);
            universalpad4 = GamePad.GetState(PlayerIndex.Four);

            //test for which controller is being established for use
            if (playerpaddecision == true)
            {
                // Once a pad has claimed control, pad1 is refreshed each frame from the matching
                // universal pad (1 to 4 map to PlayerIndex One to Four); any other value falls to
                // default and leaves pad1 holding last frame's state.
                switch (currentcontrolpad)
                {
                    case 1:
                        pad1 = universalpad1;
                        break;
                    case 2:
                        pad1 = universalpad2;
                        break;
                    case 3:
                        pad1 = universalpad3;
                        break;
                    case 4:
                        pad1 = universalpad4;
                        break;
                    default:
                        break;

                }


            }
            if (testingfirstrun == true)
            {
                // testingfirstrun is cleared on the first call and is not read again in this
                // method.
                testingfirstrun = false;
            }

            #region GAME_SPECIFIC


            // check if unlockdisplay is true
            if (unlockdisplay == true)
            {
                // The unlock banner waits 80 frames, then slides right 3 px per frame for counter
                // values 81 to 360 (280 frames, 840 px); on 361 it snaps back to X 900, hides and
                // resets its counter for the next unlock.
                unlockdisplaycounter++;

                if (unlockdisplaycounter > 80)
                {
                    unlockdisplayX += 3;
                }
                if (unlockdisplaycounter > 360)
                {
                    unlockdisplayX = 900;
                    unlockdisplay = false;
                    unlockdisplaycounter = 0;
                }
            }

            // check if achieveabledisplay is true
            if (achieveabledisplay == true)
            {
                // The achievement banner keeps the same timing as the unlock banner but slides
                // left, and parks at X 100 once the counter passes 360.
                achieveabledisplaycounter++;

                if (achieveabledisplaycounter > 80)
                {
                    achieveabledisplayX -= 3;
                }
                if (achieveabledisplaycounter > 360)
                {
                    achieveabledisplayX = 100;
                    achieveabledisplay = false;
                    achieveabledisplaycounter = 0;
                }
            }
            // intro animations

            if (intromode == true)
            {
					// The check runs before introtimer is incremented, so the intro hands over
					// once the timer has passed 900. The title block below then starts in this
					// same call.
					if (introtimer > 900)
					    {
						    intromode = false;
						    titlescreen = true;
                            introtimer = 0;
					    }

                // The logo rises 1 px per frame until its Y reaches 150, then holds there for the
                // rest of the intro.
                if (gndlogolocation.Y > 150)
                {
                    gndlogolocation.Y -= 1;
                }

                // color control
                introColorControl();

                // timer
                introtimer++;
            }

            // check if on the title screen
            if (titlescreen == true)
            {

                // checking to see how long until a punch happens
                if (titleanimationframe < 3)
                {
                    // While fewer than three title punches have played, holdcounter times the next
                    // one; after that, waitcounter drives the final punch and the start prompt.
                    holdcounter++;
                }
                else
                {
                    // waitcounter keeps climbing for as long as the prompt is shown; the
                    // askforstart guards below stop the punch steps from running again, and
                    // entering the main menu resets it to 0.
                    waitcounter++;
                }

                // checking to see when to do the X punch
                if (waitcounter == 1 && askforstart == false)
                {
                    // In SoundEffect.Play(volume, pitch, pan), a pitch of -1 drops the sound an
                    // octave, so the last punch sounds heavier than the earlier ones.
                    punchnoise.Play(1, -1, 0);
                }
                // after a short wait, do a punch
                if (waitcounter == 50 && askforstart == false)
                {
                    // Fifty frames after the deep punch sound the arm flips, and at 121 frames the
                    // sequence stops and waits for the player to press A.
                    armanimationframe *= -1;
                }
                // halt the title action and wait for a press
                if (waitcounter > 120 && askforstart == false)
                {
                    waitcounter = 0;
                    // The counter is cleared together with setting askforstart, but the
                    // askforstart checks above stay false from here on, so they do not replay.
                    askforstart = true;
                }

                // checking for an actual punch to happen
                if (holdcounter > 30)
                {
                    // Every 31 frames the arm sprite flips between -1 and 1, and only a flip to 1
                    // counts as a punch. Starting from -1, a punch lands every 62 frames, and
                    // after three punches the counter stops advancing.
                    holdcounter = 0;
                    armanimationframe *= -1;

                    if (armanimationframe == 1)
                    {
                        punchnoise.Play();
                        titleanimationframe++;
                    }
                }

                
                // code for deciding which pad will be used for menu control for dynamic personalization
                //  decision
                if (universalpad1.Buttons.A == ButtonState.Pressed ||
                    universalpad1.Buttons.Back == ButtonState.Pressed)
                {
                    // The first pad to hold A or Back claims menu control. Pads are tested in
                    // order 1 to 4, so if several press in the same frame the lowest-numbered one
                    // wins, because the later checks then see playerpaddecision already set.
                    if (playerpaddecision == false)
                    {
                        playerpaddecision = true;
                        pad1 = universalpad1;
                        currentcontrolpad = 1;
                    }

                }
                //  decision
                if (universalpad2.Buttons.A == ButtonState.Pressed ||
                    universalpad2.Buttons.Back == ButtonState.Pressed)
                {
                    if (playerpaddecision == false)
                    {
                        playerpaddecision = true;
                        pad1 = universalpad2;
                        currentcontrolpad = 2;
                    }

                }
                //  decision
                if (universalpad3.Buttons.A == ButtonState.Pressed ||
                    universalpad3.Buttons.Back == ButtonState.Pressed)
                {
                    if (playerpaddecision == false)
                    {
                        playerpaddecision = true;
                        pad1 = universalpad3;
                        currentcontrolpad = 3;
                    }

                }
                //  decision
                if (universalpad4.Buttons.A == ButtonState.Pressed ||
                    universalpad4.Buttons.Back == ButtonState.Pressed)
                {
                    if (playerpaddecision == false)
                    {
                        playerpaddecision = true;
                        pad1 = universalpad4;
                        currentcontrolpad = 4;
                    }

                }


                // check if player hits start or back or potentially if exit has been asked for
                    // if player hits start
                if (pad1.Buttons.A == ButtonState.Pressed &&
                    oldpad1.Buttons.A == ButtonState.Released &&
                    askforstart == true && justpressed == false && askforexit == false)
                { 
                    // go to the main menu
                    titlescreen = false;
                    // Starting needs the punch sequence to have finished (askforstart) and no exit
                    // prompt on screen. Setting justpressed keeps this same A press from also
                    // running checkMenu in the main-menu block further down this frame.
                    mainmenu = true;
                    justpressed = true;
                    askforstart = false;

                    // Resetting the title animation state means that coming back to the title
                    // screen later replays the three-punch intro from the start.
                    titleanimationframe = 0;
                    armanimationframe = -1;
                    waitcounter = 0;
                    holdcounter = 0;
                    woooo.Play();

                    // Menu music loops from here until a screen that stops or replaces it, such as
                    // going back to the title or starting a fight.
                    MediaPlayer.Play(menumusic);
                    MediaPlayer.IsRepeating = true;
                }

                    // if player hits back
                if (pad1.Buttons.Back == ButtonState.Pressed &&
                    oldpad1.Buttons.Back == ButtonState.Released &&
                    askforexit == false && justpressed == false)
                {
                    // Back only opens the exit prompt. justpressed is needed because the "Back to
                    // confirm exit" handler below tests the same Back edge and would otherwise
                    // quit in this same frame.
                    justpressed = true;
                    askforexit = true;
                }

                    // if player hits B to say no to exit
                if (pad1.Buttons.B == ButtonState.Pressed &&
                    oldpad1.Buttons.B == ButtonState.Released &&
                    askforexit == true && justpressed == false)
                {
                    // Declining the exit also drops the pad claim, so any pad can take control
                    // again with A or Back.
                    justpressed = true;
                    askforexit = false;
                    playerpaddecision = false;

                }

                    // if player hits back or "A" to say yes
                if (pad1.Buttons.Back == ButtonState.Pressed &&
                    oldpad1.Buttons.Back == ButtonState.Released &&
                    askforexit == true && justpressed == false)
                {
                    // With the prompt open, either Back or A confirms the exit; Game.Exit ends the
                    // run loop once this frame finishes.
                    justpressed = true;
                    woooo.Play();
                    this.Exit();
                }
                if (pad1.Buttons.A == ButtonState.Pressed &&
                    oldpad1.Buttons.A == ButtonState.Released &&
                    askforexit == true && justpressed == false)
                {
                    justpressed = true;
                    woooo.Play();
                    this.Exit();
                }
            }

            // check if on the main menu screen
            if (mainmenu == true)
            {

                // changing selection area
                if (pad1.DPad.Right == ButtonState.Pressed &&
                    oldpad1.DPad.Right == ButtonState.Released)
                {
                    // The menu is a 3-over-2 grid: row 1 holds choices 1 to 3 and row 2 holds
                    // choices 4 to 5. currentmenucolumn moves in step with currentmenuchoice, so
                    // within each row the two always hold the same value.
                    switch (currentmenurow)
                    {
                        case 1:
                            if (currentmenuchoice < 3)
                            {
                                currentmenuchoice++;
                                currentmenucolumn++;
                                punchnoise.Play();
                            }

                            break;
                        case 2:
                            if (currentmenuchoice < 5)
                            {
                                currentmenuchoice++;
                                currentmenucolumn++;
                                punchnoise.Play();
                            }
                            break;
                    }


                }
                if (pad1.DPad.Left == ButtonState.Pressed &&
                    oldpad1.DPad.Left == ButtonState.Released)
                {
                    switch (currentmenurow)
                    {
                        case 1:
                            // The lower bound on row 2 is 4, its first choice, so Left cannot wrap
                            // back into row 1's numbers.
                            if (currentmenuchoice > 1)
                            {
                                currentmenuchoice--;
                                currentmenucolumn--;
                                punchnoise.Play();
                            }

                            break;
                        case 2:
                            if (currentmenuchoice > 4)
                            {
                                currentmenuchoice--;
                                currentmenucolumn--;
                                punchnoise.Play();
                            }
                            break;
                    }


                }
                if (pad1.DPad.Down == ButtonState.Pressed &&
                    oldpad1.DPad.Down == ButtonState.Released &&
                    currentmenurow == 1)
                {
                    // Moving down maps column 1 to choice 4 and every other column to choice 5.
                    // For example, choice 2 plus Down gives 5.
                    currentmenurow++;
                    punchnoise.Play();
                    switch (currentmenucolumn)
                    {
                        case 1:
                            currentmenucolumn = 4;
                            currentmenuchoice = 4;
                            break;
                        default:
                            currentmenucolumn = 5;
                            currentmenuchoice = 5;
                            break;

                    }



                }
                if (pad1.DPad.Up == ButtonState.Pressed &&
                    oldpad1.DPad.Up == ButtonState.Released &&
                    currentmenurow == 2)
                {
                    // Moving up maps choice 4 to choice 1 and choice 5 to choice 3. So 2, then
                    // Down, then Up ends on 3 rather than on 2.
                    currentmenurow--;
                    punchnoise.Play();
                    switch (currentmenucolumn)
                    {
                        case 4:
                            currentmenucolumn = 1;
                            currentmenuchoice = 1;
                            break;
                        default:
                            currentmenucolumn = 3;
                            currentmenuchoice = 3;
                            break;

                    }


                }

                // check for A select
                if (pad1.Buttons.A == ButtonState.Pressed &&
                    oldpad1.Buttons.A == ButtonState.Released && justpressed == false)
                {
                    // checkMenu handles the selected entry. Setting justpressed afterwards keeps
                    // any screen it opens from treating this same A press as its own input later
                    // in the frame.
                    checkMenu();
                    justpressed = true;
                }

                // check for B back to title
                if ((pad1.Buttons.B == ButtonState.Pressed &&
                    oldpad1.Buttons.B == ButtonState.Released && justpressed == false) ||
                    (pad1.Buttons.Back == ButtonState.Pressed &&
                    oldpad1.Buttons.Back == ButtonState.Released && justpressed == false))
                {
                    // B or Back returns to the title, stops the music and drops the pad claim. The
                    // title block has already run this frame, so it takes over on the next call,
                    // when oldpad1 still shows the button held and the title's Back handler does
                    // not fire.
                    justpressed = true;
                    titlescreen = true;
                    mainmenu = false;

                    punchnoise.Play();
                    MediaPlayer.Stop();
                    playerpaddecision = false;
                }

                // code to check for extraAchievable achievement
                if (pad1.Buttons.RightShoulder == ButtonState.Pressed &&
                    oldpad1.Buttons.RightShoulder == ButtonState.Released)
                {
                    // The right shoulder does nothing until achievement 11 is unlocked. The first
                    // press then awards achievement 12 and shows its banner. Every press toggles
                    // crossfistmode, which swaps the two arm positions, and turning it on also
                    // forces equipment choice 0 through switchWeapon and changeEquipImage.
                    if (achieveable11unlocked == true)
                    {
                        if (achieveable12unlocked == false)
                        {
                            achieveable12unlocked = true;
                            achieveabledisplay = true;
                            achievementsunlocked++;
                        }

                        if (crossfistmode == true)
                        {
                            crossfistmode = false;
                            brutalarmlocation = new Vector2(325, 485);
                            brutalarmlocation2 = new Vector2(625, 285);

                        }
                        else
                        {
                            crossfistmode = true;
                            equipmenuchoice = 0;
                            switchWeapon();
                            changeEquipImage();

                            brutalarmlocation = new Vector2(600, 400);
                            brutalarmlocation2 = new Vector2(900, 200);

                        }
                    }




                }

            }




            // check if on the fightselectionscreen
            if (fightselectionscreen == true)
            {

                //  checking for back to main menu
                if (pad1.Buttons.B == ButtonState.Pressed &&
                    oldpad1.Buttons.B == ButtonState.Released && justpressed == false)
                {
                    // B from fight selection goes back to the main menu; menu music is left
                    // playing.
                    justpressed = true;
                    fightselectionscreen = false;
                    mainmenu = true;

                    punchnoise.Play();
                }

                //  checking for select of a test
                if (pad1.Buttons.A == ButtonState.Pressed &&
                    oldpad1.Buttons.A == ButtonState.Released && justpressed == false)
                {
                    // A is accepted for fight 0 always, fight 1 only when bropack1 is set, and
                    // fight 2 (which Down only offers once achievement 9 is unlocked). Any other
                    // combination ignores the press with no sound.
                    if (fightselectionchoice == 0 || ((fightselectionchoice == 1) && bropack1==true) || fightselectionchoice==2)
                    {
                        justpressed = true;
                        fightselectionscreen = false;
                        // getready starts the enemy fade-in, and the enemy voice plays only when
                        // that fade finishes. The music stopped here stays off through the fight.
                        getready = true;
                        setFightPath();

                        woooo.Play();

                        MediaPlayer.Stop();
                    }

                }

                // checking for fight choice
                if (pad1.DPad.Right == ButtonState.Pressed &&
                    oldpad1.DPad.Right == ButtonState.Released)
                {
                    // The D-pad sets the choice directly rather than stepping through it, so Right
                    // from fight 2 goes to fight 1, and Left or Up always go back to 0.
                    fightselectionchoice = 1;

                }
                if (pad1.DPad.Left == ButtonState.Pressed &&
                    oldpad1.DPad.Left == ButtonState.Released)
                {
                    fightselectionchoice = 0;

                }
                if (pad1.DPad.Down == ButtonState.Pressed &&
                    oldpad1.DPad.Down == ButtonState.Released &&
                    achieveable9unlocked == true)
                {
                    fightselectionchoice = 2;

                }
                if (pad1.DPad.Up == ButtonState.Pressed &&
                    oldpad1.DPad.Up == ButtonState.Released &&
                    achieveable9unlocked == true)
                {
                    fightselectionchoice = 0;

                }

                // change color for fun
                shiftColor();
            }

            // check if getready sequence is on
            if (getready == true)
            {
                // check if the face is visible
                if (enemycombatantalpha > 253)
                {
                    // The enemy's alpha moves by enemycombatantincrease each frame. The sign flips
                    // once alpha passes 253, so the face fades in and back out. The bounds are
                    // tested before the add, so alpha can overshoot a bound by one step.
                    enemycombatantincrease = enemycombatantincrease * -1;
                }
                if (enemycombatantalpha < 2)
                {
                    // When the fade-out goes below 2, the step is flipped back to positive for the
                    // next fight, alpha is clamped to 2, and the fight countdown begins on the
                    // next frame.
                    enemycombatantincrease = enemycombatantincrease * -1;
                    enemycombatantalpha = 2;
                    getready = false;
                    gamestart = true;

                    enemycombatantvoice.Play();
                }
                enemycombatantalpha += enemycombatantincrease;
            }



            // check if on the shoppingscreen
            if (shopmenu == true)
            {

                // check for back to main
                if (pad1.Buttons.B == ButtonState.Pressed &&
                    oldpad1.Buttons.B == ButtonState.Released && justpressed == false)
                {
                    // B leaves the shop for the main menu.
                    justpressed = true;
                    shopmenu = false;
                    mainmenu = true;

                    punchnoise.Play();
                }

                // check for arrow transitions
                if (pad1.DPad.Right == ButtonState.Pressed &&
                    oldpad1.DPad.Right == ButtonState.Released &&
                    shopmenuchoice < shopmenuitemcount)
                {
                    // Moving Right or Left changes shopmenuchoice within 1..shopmenuitemcount,
                    // hides the shop and plays a static transition. justpressed stops the A
                    // purchase check below from firing in the same frame.
                    shopmenuchoice++;
                    shopmenu = false;
                    shoptransition = true;
                    justpressed = true;
                    transitiontimer = 0;

                    shopnavigate.Play();
                }
                if (pad1.DPad.Left == ButtonState.Pressed &&
                    oldpad1.DPad.Left == ButtonState.Released &&
                    shopmenuchoice > 1)
                {
                    shopmenuchoice--;
                    shopmenu = false;
                    shoptransition = true;
                    justpressed = true;
                    transitiontimer = 0;

                    shopnavigate.Play();
                }

                // check for shopping purchase
                if (pad1.Buttons.A == ButtonState.Pressed &&
                    oldpad1.Buttons.A == ButtonState.Released && justpressed == false)
                {
                    justpressed = true;
                    shopPurchase();
                }




            }





            // check if shoptransition is true
            if (shoptransition == true)
            {
                // The transition starts this same frame and shows four static images for timer
                // values 1-3, 4-7, 8-10 and 11-14. On 15 it loads the new item's image through
                // changeShopImage and shows the shop again, so the shop is hidden for 15 frames.
                transitiontimer++;

                if (transitiontimer < 4)
                {
                    shopmenuscreenimage = staticimage1;
                }
                else if (transitiontimer < 8)
                {
                    shopmenuscreenimage = staticimage2;
                }
                else if (transitiontimer < 11)
                {
                    shopmenuscreenimage = staticimage3;
                }
                else if (transitiontimer < 15)
                {
                    shopmenuscreenimage = staticimage4;
                }
                else
                {
                    transitiontimer = 0;
                    changeShopImage();
                    shoptransition = false;
                    shopmenu = true;
                }
            }




            // check if print player stats is true
            if (infomenu == true)
            {

                // check if player hits back
                if (pad1.Buttons.B == ButtonState.Pressed &&
                    oldpad1.Buttons.B == ButtonState.Released &&
                    justpressed == false && starmenuflag == false)
                {
                    // B leaves the info menu only when the star screen is not open, and swaps the
                    // music back to the looping menu track.
                    justpressed = true;
                    infomenu = false;
                    mainmenu = true;

                    punchnoise.Play();

                    MediaPlayer.Stop();
                    MediaPlayer.Play(menumusic);
                    MediaPlayer.IsRepeating = true;
                }

                //check for stars
                updateStars();

                // While the star screen is open, the right shoulder closes it and resumes the
                // paused music. The extra game runs on that screen once extragame has been set at
                // game completion, and the normal info-menu controls are skipped.
                if (starmenuflag == true)
                {
                    if (pad1.Buttons.RightShoulder == ButtonState.Pressed &&
                        oldpad1.Buttons.RightShoulder == ButtonState.Released &&
                        justpressed == false)
                    {
                        justpressed = true;
                        starmenuflag = false;
                        MediaPlayer.Resume();
                    }

                    if (extragame == true)
                    {
                        runExtraGame();
                    }

                }
                else
                {
                    runInfoMenuControls();
                }

            }

            #region INFOMENUS

            // check if player hits back if playerstats menu, achieveable menu, tips menu, or credits menu are up
            if (playerstats == true || achieveables == true ||
                tipsforplay == true || creds == true || othergames == true)
            {
                // On any of the five info sub-pages, A or B returns to the info menu. All page
                // flags are cleared together, so whichever page was open closes, and the
                // background goes back to black.
                if ((pad1.Buttons.B == ButtonState.Pressed &&
                    oldpad1.Buttons.B == ButtonState.Released && justpressed == false) ||
                    (pad1.Buttons.A == ButtonState.Pressed &&
                    oldpad1.Buttons.A == ButtonState.Released && justpressed == false))
                {
                    justpressed = true;
                    infomenu = true;
                    playerstats = false;
                    achieveables = false;
                    tipsforplay = false;
                    creds = false;
                    othergames = false;
                    // shiftColor runs each frame while a sub-page is up; the tips page also cycles
                    // its scrolling colours.
                    backgroundcolor = new Color(0, 0, 0);
                    infoback.Play();
                }


                // change color for fun
                shiftColor();
                
                // some random changes for different menu options
                if (tipsforplay == true)
                {
                    scrollColor5Cycle();
                }



            }



            #endregion

            #endregion

            #region ENDING CINEMA CODE

            if (endingscreen == true)
            {
                // ending counter for timing of ending cinema
                endingcounter++;

                // check for appropriate ending sequence
                if (endsequence1 == true)
                {
                    // endingcounter counts frames for the whole cinema, while the endsequence
                    // flags choose which animation steps run alongside it.
                    endSequencing1();
                }
                if (endsequence2 == true)
                {
                    endColor();
                    moveDude();
                    scrollCredits();

                    // Both cloud layers move 50 px per frame. When the first passes X 1279, both
                    // restart 1280 px apart (0 and -1280), so one layer follows the other across
                    // the screen.
                    clouds1locationX += 50;
                    clouds2locationX += 50;

                    if (clouds1locationX > 1279)
                    {
                        clouds1locationX = 0;
                        clouds2locationX = -1280;
                        clouds1locationY = 0;
                        clouds2locationY = 0;
                    }
                }
                if (endsequence3 == true)
                {
                    endSequencing2();
                }

                if (endsequence4 == true)
                {
                    // cratertimer must pass 3 before each step, then goes back to 0 and is
                    // incremented straight after. So after the first step the lake rises 1 px and
                    // the outlook drops 5 px every 4th frame, until the lake's Y reaches -50.
                    if (craterlakeY > -50 && cratertimer>3)
                    {
                        craterlakeY -= 1;
                        crateroutlookY += 5;
                        cratertimer = 0;
                    }
                    cratertimer++;
                }




                // code for end of ending
                if (endingcounter > 3000)
                {
                    // After 3000 frames endcinemaover is set, and only then does A end the cinema.
                    endcinemaover = true;
                }

                // A button to end cinema early
                if (pad1.Buttons.A == ButtonState.Pressed &&
                    oldpad1.Buttons.A == ButtonState.Released &&
                    justpressed == false && endcinemaover == true)
                {
                    // A does not leave at once. It starts a 60-frame post phase and clears
                    // endcinemaover so that a second press is ignored.
                    woooo.Play();
                    justpressed = true;
                    endcinemaover = false;
                    endcinemapost = true;
                }
                if (endcinemapost == true)
                {
                    endcinemaposttimer++;

                    // On the 61st post frame, control passes to the celebrate screen, and the
                    // ending state is cleared through resetEnding so the cinema can play again.
                    if (endcinemaposttimer > 60)
                    {
                        endingscreen = false;
                        celebratescreen = true;
                        endingcounter = 0;
                        endcinemapost = false;
                        endcinemaposttimer = 0;
                        resetEnding();
                    }
                }
            }

            #endregion



            #region CELEBRATESCREEN CODE

            // check if the celebrate screen is flagged
            if (celebratescreen == true)
            {

                #region ACHIEVABLE FOR WINNING FIGHTS

                // The award depends on the fight just won: fight 0 unlocks achievement 7, fight 1
                // unlocks achievement 9 plus a new path, and fight 2 unlocks achievement 11 only
                // when it was a boss fight. This runs every frame on this screen, so the unlocked
                // flags are what stop double awards and double counting.
                if (fightselectionchoice == 0)
                {
                    if (achieveable7unlocked == false)
                    {
                        achieveable7unlocked = true;
                        achieveabledisplay = true;
                        achievementsunlocked++;
                    }

                }
                if (fightselectionchoice == 1)
                {
                    if (achieveable9unlocked == false)
                    {
                        achieveable9unlocked = true;
                        achieveabledisplay = true;
                        achievementsunlocked++;

                        // Unlocking achievement 9 also opens fight 2 on the selection screen,
                        // because Down and Up there are gated on it.
                        pathsunlocked++;
                    }

                }
                if (fightselectionchoice == 2 && achieveable11unlocked == false && bossfight == true)
                {
                    achieveable11unlocked = true;
                    achieveabledisplay = true;
                    achievementsunlocked++;

                }



                #endregion


                // check for continue
                if ((pad1.Buttons.A == ButtonState.Pressed &&
                    oldpad1.Buttons.A == ButtonState.Released && justpressed == false) ||
                    (pad1.Buttons.B == ButtonState.Pressed &&
                    oldpad1.Buttons.B == ButtonState.Released && justpressed == false))
                {
                    // A or B continues. A normal fight returns to the main menu with bestowGifts
                    // and menu music. A boss fight opens the "other games" info page with a blue
                    // background and info music; that page is handled in the info-menu block
                    // earlier in the next frame, where oldpad1 still shows the button held, so it
                    // does not close at once.
                    justpressed = true;
                    celebratescreen = false;
                    if (bossfight == false)
                    {
                        mainmenu = true;
                        bestowGifts();

                        MediaPlayer.Play(menumusic);
                        MediaPlayer.IsRepeating = true;
                    }
                    else
                    {
                        othergames = true;

                        infomenuimage = othergamesimage;
                        backgroundcolor = Color.Blue;

                        MediaPlayer.Play(infomusic);
                        MediaPlayer.IsRepeating = true;


                    }

                    // Enemy, reward and timer state are reset on both paths, so the next fight
                    // starts clean.
                    resetEnemy();
                    resetRewards();
                    resetTimers();
                    woooo.Play();
                }

                // change color for fun
                shiftColor();

            }
            #endregion

            #region CODE MENU

            // check if on the codemenu
            if (codemenu == true)
            {
                // check if player hits the back option
                if (pad1.Buttons.B == ButtonState.Pressed &&
                    oldpad1.Buttons.B == ButtonState.Released && justpressed == false &&
                    validcode == false && codeinvalid == false)
                {
                    // B leaves the code menu only while no valid-code or invalid-code result is on
                    // screen.
                    justpressed = true;
                    codemenu = false;
                    mainmenu = true;

                    punchnoise.Play();
                }

                // code for background scrolling
                codedisplayX -= 4;
                // Two background strips scroll left 4 px per frame, and each one jumps to X 1300
                // after passing -2400, which keeps the scroll looping.
                codedisplay2X -= 4;
                //check for looping
                if (codedisplayX < -2400)
                {
                    codedisplayX = 1300;
                }
                if (codedisplay2X < -2400)
                {
                    codedisplay2X = 1300;
                }

                //checking for keyboard entry
                runCodeMenuControls();


                // change color for fun
                shiftColor();

            }


            #endregion


            #region EQUIP MENU

            // check if on the equipmenu
            if (equipmenu == true)
            {
                // check if player hits the back option
                if (pad1.Buttons.B == ButtonState.Pressed &&
                    oldpad1.Buttons.B == ButtonState.Released && justpressed == false)
                {
                    // B leaves the equip menu; buying and equipping are handled by
                    // runEquipMenuControls.
                    justpressed = true;
                    equipmenu = false;
                    mainmenu = true;

                    punchnoise.Play();
                }
                //check for equip item purchases
                runEquipMenuControls();

            }


            #endregion




            #region GAMESTART CODE

            // check if the gamestart screen is flagged
            if (gamestart == true)
            {
                // show a visible fighting circle with enemy in it
                    // wait 3 seconds and display "Ready" and play announcer
                readyflag = true;

                // The countdown counts up the shared waitcounter and so relies on it being 0 on
                // entry: the ready voice plays at 120 and the fight starts at 181 frames.
                waitcounter++;

                if (waitcounter == 120)
                {
                    readyvoice.Play();
                }

                if (waitcounter > 180)
                {
                    gamestart = false;
                    gameloop = true;
                    readyflag = false;
                    waitcounter = 0;

                }
               

            }

            #endregion
            #region GAMELOOP CODE

            // check if gameloop is flagged
            if (gameloop == true)
            {

                // check if the game has been paused
                if (gamepaused == true)
                {
                    // While paused, Start resumes play unless the return-to-menu prompt is open.
                    if (pad1.Buttons.Start == ButtonState.Pressed &&
                    oldpad1.Buttons.Start == ButtonState.Released &&
                    justpressed == false && askformenu == false)
                    {
                        gamepaused = false;
                        justpressed = true;
                    }

                    // check if player hits the back option to pause menu
                    if (pad1.Buttons.Back == ButtonState.Pressed &&
                        oldpad1.Buttons.Back == ButtonState.Released &&
                        askformenu == false && justpressed == false)
                    {
                        // Back opens the return-to-menu prompt, and B closes it again.
                        justpressed = true;
                        askformenu = true;
                    }

                    // check if player hits the B selection to say no to going to the main menu
                    if (pad1.Buttons.B == ButtonState.Pressed &&
                        oldpad1.Buttons.B == ButtonState.Released &&
                        askformenu == true && justpressed == false)
                    {
                        justpressed = true;
                        askformenu = false;
                    }

                    // check if player hits the A selection to say yes to going to the main menu
                    if (pad1.Buttons.A == ButtonState.Pressed &&
                        oldpad1.Buttons.A == ButtonState.Released &&
                        askformenu == true && justpressed == false)
                    {
                        // Confirming with A abandons the fight. It clears the pause, prompt and
                        // lose flags, resets enemy, rewards and timers, restarts the menu music
                        // and leaves the fight loop for the main menu.
                        justpressed = true;
                        askformenu = false;
                        woooo.Play();
                        gamepaused = false;
                        losedisplay = false;
                        loseround = false;
                        mainmenu = true;
                        resetEnemy();
                        woooo.Play();
                        resetRewards();
                        resetTimers();

                        MediaPlayer.Play(menumusic);
                        MediaPlayer.IsRepeating = true;
                        
                        gameloop = false;
                        armanimationframe = 1;
                    }


                    // change color for fun
                    shiftColor();

                }

                // if the game isn't paused
                if (gamepaused == false)
                {
                    // check if player hits start to pause, but don't fire off on the "A" punch listener
                    //    and also pause if the pad is disconnected or the xbox guide is being used
                    if ((pad1.Buttons.Start == ButtonState.Pressed &&
                        oldpad1.Buttons.Start == ButtonState.Released && justpressed == false) ||
                        (pad1.IsConnected == false || Guide.IsVisible == true))
                    {
                        // Play pauses on a fresh Start press, or at any time the controlling pad
                        // is disconnected or the system guide is visible. The rest of this
                        // unpaused block still runs this frame, and oldpad1 will show Start held,
                        // so the next frame's paused block does not resume at once.
                        gamepaused = true;
                        pausesound.Play();
                        justpressed = true;
                    }

                    // if bossfight is on, update the stars and move the brutalface on action
                    if (bossfight == true)
                    {
                        // In boss fights the stars and the face keep moving while play is
                        // unpaused.
                        updateStars();
                        moveFace();
                    }

                    // if there is a continuous attack, check to see if the enemy is still launching
                    //      an attack
                    if (enemyattacks == true)
                    {
                        // Enemy attacks that are already under way are continued or ended through
                        // checkEnemyAttack.
                        checkEnemyAttack();
                    }


                    // check if the player punches the meter up
                    brutaldamage -= enemycombatantstrength;
                    if (pad1.Buttons.A == ButtonState.Pressed &&
                        oldpad1.Buttons.A == ButtonState.Released)
                    {
                        // The meter drains by enemycombatantstrength every frame, and each fresh A
                        // press adds playerstrength to it and to totaldamage. Holding A does not
                        // repeat the punch.
                        brutaldamage += playerstrength;
                        punchnoise.Play();
                        justpressed = true;
                        totaldamage += playerstrength;

                         if (vorpalsword == true)
                         {
                             // Random.Next(0, 99) returns 0 to 98, so only 96, 97 and 98 pass the
                             // test, about a 3% chance. A hit adds five more times playerstrength;
                             // for example, strength 100 gives 600 on that press.
                             randomholder = randomattack.Next(0, 99);

                             if (randomholder > 95)
                             {
                                 brutaldamage += (playerstrength * 5);
                                 totaldamage += (playerstrength * 5);
                                 vorpalslice.Play();
                             }
                         }
                    }
                        // check if the player is holding "A" down
                    if (pad1.Buttons.A == ButtonState.Pressed)
                    {
                        // While A is held, the arm stays extended and uses the second weapon
                        // image.
                        armanimationframe = 1;
                        brutalarmimage = levelweaponimage2;
                        if (burningfist == true)
                        {
                            // Burning fist adds an eighth of playerstrength every held frame; for
                            // example, strength 80 adds 10 per frame.
                            brutaldamage += playerstrength/8;
                            totaldamage += playerstrength/8;
                        }
                        if ((vorpalsword == true || crossfistmode == true) && bossfight == true)
                        {
                            // In boss fights, vorpal sword or cross-fist mode adds
                            // enemycombatantstrength per held frame, which cancels out the
                            // per-frame drain.
                            brutaldamage += enemycombatantstrength;
                            totaldamage += enemycombatantstrength;
                        }

                    }
                    else
                    {
                        armanimationframe = -1;
                        brutalarmimage = levelweaponimage1;
                    }


                    //check the limiter to determine if player has won the round
                    if (brutaldamage > brutallimit)
                    {
                        // The round is won as soon as the meter passes brutallimit. The winround
                        // block further down starts its sequence in this same frame.
                        woooo.Play();
                        gameloop = false;
                        winround = true;
                        armanimationframe = 1;
                        resetTimers();

                    }
                    //  if the brutaldamage gets below 0, the player loses instantly
                    if (brutaldamage < 0)
                    {
                        // A meter below zero loses the round straight away; the result sequence
                        // runs below.
                        gameloop = false;
                        loseround = true;
                        armanimationframe = -1;
                        resetTimers();
                    }

                    // beginning loop to start the special meters from one to three at above 50%
                    if (specialmeter1 == true && specialtimer1 < 300)
                    {
                        // The special timers fill one per frame while their meters are active, and
                        // stop at 300.
                        specialtimer1++;
                    }
                    if (specialmeter2 == true && specialtimer2 < 300)
                    {
                        specialtimer2++;
                    }



                    // check if the triggers are used for specials
                    if (pad1.Triggers.Left > 0)
                    {
                        // A special fires only on the frame the trigger leaves zero, and only once
                        // its timer is over 150. In boss fights the enemy must also be locked;
                        // otherwise the error sound plays and the charge is still spent, because
                        // the timer resets either way.
                        if (oldpad1.Triggers.Left == 0 && specialtimer1 > 150 && specialattack1 == true)
                        {
                            if ((bossfight == true && enemylocked == true) || bossfight == false)
                            {
                                // A successful special adds three times playerstrength and counts
                                // one exciting move, which raises the earnings at the end of the
                                // round.
                                brutaldamage += (playerstrength*3);
                                woooo.Play();
                                totaldamage += (playerstrength * 3);
                                totalexciting++;
                                specialtimer1 = 0;
                                playerleftattackunleashed = true;
                            }
                            else
                            {
                                specialtimer1 = 0;
                                errornoise.Play();
                            }
                        }
                    }
                    if (pad1.Triggers.Right > 0)
                    {
                        if (oldpad1.Triggers.Right == 0 && specialtimer2 > 150 && specialattack2 == true)
                        {
                            if ((bossfight == true && enemylocked == true)|| bossfight==false)
                            {
                                brutaldamage += (playerstrength * 3);
                                woooo.Play();
                                totaldamage += (playerstrength*3);
                                totalexciting++;
                                specialtimer2 = 0;
                                playerrightattackunleashed = true;
                            }
                            else
                            {
                                specialtimer2 = 0;
                                errornoise.Play();
                            }
                           
                        }
                    }

                    // increase the time-spent
                    totaltimespent++;




                    // checkif player initiated the LeftTrigger special attack to reset image location
                    if (pad1.Triggers.Left == 0)
                    {
                        // The attack image follows trigger depth, which runs from 0.0 to 1.0. The
                        // left one sits at the face X plus depth×100 (half pressed is +50), and
                        // the right one at the face X + 230 − depth×100. At full press the two sit
                        // at +100 and +130. Releasing a trigger ends its attack.
                        playerleftattackunleashed = false;
                    }
                    else if (playerleftattackunleashed == true)
                    {
                        playerleftattackX = (int)brutalfacelocation.X + (int)(pad1.Triggers.Left * 100);
                    }
                    // checkif player initiated the RightTrigger special attack to reset image location
                    if (pad1.Triggers.Right == 0)
                    {
         
                        playerrightattackunleashed = false;
                    }
                    else if (playerrightattackunleashed == true)
                    {
                        playerrightattackX = (int)brutalfacelocation.X + 230 - (int)(pad1.Triggers.Right * 100);
                    }

                    // checking for comfort zone creep
                    if (totaldamage / 10 > 30000 && achieveable10unlocked == false && bossfight==false)
                    {
                        // Achievement 10 needs totaldamage over about 300000, because the value is
                        // divided by 10 before the check. It is only awarded outside boss fights.
                        achieveable10unlocked = true;
                        achieveabledisplay = true;
                        achievementsunlocked++;
                    }



                }

            }

            #endregion

            #region WINROUND CODE

            // check if winround is flagged
            if (winround == true)
            {
                //setting up the animations and score
                waitcounter++;
                if (waitcounter == 45)
                {
                    // Each groan plays twice at once, panned left and right with different volumes
                    // and a slight pitch drop, to give a stereo effect.
                    groan.Play(0.8f,-0.1f,-0.8f);
                    groan.Play(0.6f,-0.1f,0.8f);
                }
                if (waitcounter == 90)
                {
                    groan.Play(0.2f, -0.1f, -0.8f);
                    groan.Play(0.4f, -0.1f, 0.8f);
                }
                if (waitcounter == 120)
                {
                    // The arm is lowered two seconds' worth of frames, 120, after the win.
                    armanimationframe = -1;
                }

                if (bossfight == false)
                {
                    if (waitcounter == 150)
                    {
                        enemycombatantvoice2.Play();
                    }
                    if (waitcounter == 250)
                    {
                        youwin.Play();
                    }
                    if (waitcounter == 270)
                    {
                        // Results appear at frame 270, and the earnings are computed once. For
                        // example, a purse of 500 with 1800 frames spent (1800/60 = 30, so
                        // 10×(60−30) = 300), 2 exciting moves (200), 1 stun (75) and 5000 damage
                        // (500) totals 1575. The time term falls below zero after 3600 frames.
                        windisplay = true;
                        chaching.Play();
                        totalearnings = fightpurse + (10 * (60 - totaltimespent / 60)) + (100 * totalexciting) + (75 * totalstun) + (totaldamage / 10);
                        totalplayercash += totalearnings;



                    }

                    // press "A" to move to the next round
                    if (pad1.Buttons.A == ButtonState.Pressed &&
                        oldpad1.Buttons.A == ButtonState.Released && windisplay == true)
                    {
                        // A is only accepted once results are showing. checkStage then decides
                        // what follows the round.
                        windisplay = false;
                        winround = false;
                        resetRewards();
                        checkStage();
                        waitcounter = 0;

                        woooo.Play();
                    }

                }

                else if (bossfight == true)
                {
                    // Boss wins skip the result display: earnings are added in the first frame,
                    // checkStage runs, and endingcounter is reset before the ending.
                    windisplay = false;
                    winround = false;

                    //Reset things that need to be reset
                    totalearnings = fightpurse + (10 * (60 - totaltimespent / 60)) + (100 * totalexciting) + (75 * totalstun) + (totaldamage / 10);
                    totalplayercash += totalearnings;

                    checkStage();
                    waitcounter = 0;
                    endingcounter = 0;
                    
                }
            }

            #endregion

            #region LOSEROUND CODE

            // check if loseround is flagged
            if (loseround == true)
            {
                //setting up the animations and resultscreen
                waitcounter++;

                if (waitcounter == 1)
                {
                    // The loss sequence plays the enemy voice at once, shows a wink from frame 140
                    // to 199, and plays "you lose" at 240.
                    enemycombatantvoice3.Play();
                }
                if (waitcounter == 140)
                {
                    wink = true;
                    chaching.Play();
                }
                if (waitcounter == 200)
                {
                    wink = false;
                }
                if (waitcounter == 240)
                {
                    youlose.Play();
                }
                if (waitcounter == 270)
                {
                    // At frame 270 the results appear. The loss payout uses loserpurse with no
                    // time bonus, but exciting moves, stuns and damage still count.
                    losedisplay = true;
                    groan.Play();

                    totalearnings = loserpurse + (100 * totalexciting) + (75 * totalstun) + (totaldamage / 10);
                    totalplayercash += totalearnings;
                }
                // if player hits A, restart the round
                if (pad1.Buttons.A == ButtonState.Pressed &&
                    oldpad1.Buttons.A == ButtonState.Released && losedisplay == true)
                {
                    // A retries the same stage: the meter goes back to stagelifestart, and the
                    // countdown restarts on the next frame without the enemy fade-in.
                    losedisplay = false;
                    loseround = false;
                    brutaldamage = stagelifestart;
                    waitcounter = 0;

                    enemycombatantvoice.Play();
                    gamestart = true;

                    justpressed = true;

                    resetRewards();
                    resetTimers();
                }

                if (pad1.Buttons.B == ButtonState.Pressed &&
                    oldpad1.Buttons.B == ButtonState.Released && losedisplay == true &&
                    justpressed==false)
                {
                    // B gives up and returns to the main menu. If A and B are pressed together,
                    // the A handler has already cleared losedisplay, so B is ignored.
                    losedisplay = false;
                    loseround = false;
                    mainmenu = true;
                    resetEnemy();
                    woooo.Play();
                    resetRewards();
                    resetTimers();

                    MediaPlayer.Play(menumusic);
                    MediaPlayer.IsRepeating = true;
                }
            }

            #endregion

            #region FIGHT-LOOPING CODE

            // check if the player is holding down the A button or check if it was never pressed
            if (pad1.Buttons.A == ButtonState.Pressed)
            {
                // playerholdingbutton mirrors the current A state every frame, whichever screen is
                // active.
                playerholdingbutton = true;
            }
            if (pad1.Buttons.A == ButtonState.Released)
            {
                playerholdingbutton = false;
            }

            // keep the stats within their display limits
            if (playerstrength > 999)
            {
                // Stats are capped to what the display can show, after all of this frame's
                // earnings and upgrades have been applied.
                playerstrength = 999;
            }
            if (totalplayercash > 999999)
            {
                totalplayercash = 999999;
            }

            // check if the game has been completed
            if (achieveable10unlocked == true && achieveable12unlocked == true)
            {
                // Unlocking both achievements 10 and 12 marks the game completed. It also sets
                // extragame, which lets the star screen run the extra game.
                completedthegame = true;
                extragame = true;
            }

            #endregion





            // store the old "pad1" for use in comparisons for a few lines (oldpad1)
            oldpad1 = pad1;
            // Clearing justpressed here means it only blocks handlers within a single frame.
            justpressed = false;

            // base.Update lets XNA update the game's registered components after this frame's
            // logic.
            base.Update(gameTime);
        }













    }
}
