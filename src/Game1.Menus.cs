/*
 * Handles gamepad input and drawing for the game's menus: the code-entry keypad, the weapon equip
 * screen, the info menu and its sub-screens, plus a scrolling star field. Input handlers compare
 * pad1 with oldpad1 so each action fires on a single press edge (or, for keypad keys, on release),
 * and they change shared fields such as menu choices, weapon flags and screen flags that other
 * code reads. Most handlers set justpressed and check it first, so a later handler in the same
 * pass skips once an earlier one has acted. generateStars must fill starlist before updateStars or
 * drawStars run. The draw methods call spriteBatch directly, so they must run between the batch's
 * Begin and End.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;

namespace punchTHATface
{
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        /// <summary>
        /// Drives the keypad grid, the 25-slot code buffer and the two result prompts. While
        /// validcode or codeinvalid is set, the keypad is frozen and only the prompt's A or B
        /// handlers can act.
        /// </summary>
        public void runCodeMenuControls()
        {
            // The keypad has three columns, so moving right stops at column 3; codemenuchoice
            // moves by one so it tracks the selected key.
            if (pad1.DPad.Right == ButtonState.Pressed && oldpad1.DPad.Right == ButtonState.Released && !validcode && !codeinvalid && codemenucolumn < 3)
            {
                codemenuchoice++;
                codemenucolumn++;
            }
            // Moving left stops at column 1, mirroring the right-hand bound.
            if (pad1.DPad.Left == ButtonState.Pressed && oldpad1.DPad.Left == ButtonState.Released && !validcode && !codeinvalid && codemenucolumn > 1)
            {
                codemenuchoice--;
                codemenucolumn--;
            }
            // Down adds 3 to codemenuchoice because each row holds three keys. If the choice
            // starts in step with row and column, it stays equal to (row - 1) * 3 + column; for
            // example, row 4, column 2 gives 11.
            if (pad1.DPad.Down == ButtonState.Pressed && oldpad1.DPad.Down == ButtonState.Released && !validcode && !codeinvalid && codemenurow < 4)
            {
                codemenurow++;
                codemenuchoice = codemenuchoice + 3;
            }
            // Up stops at row 1 and subtracts the three keys of one row, keeping the choice in
            // step with the grid.
            if (pad1.DPad.Up == ButtonState.Pressed && oldpad1.DPad.Up == ButtonState.Released && !validcode && !codeinvalid && codemenurow > 1)
            {
                codemenurow--;
                codemenuchoice = codemenuchoice - 3;
            }
            // Keys are typed when A is released while playerholdingbutton is set, not on the
            // press. This guard does not check justpressed, so it runs before the other handlers
            // can block it.
            if (pad1.Buttons.A == ButtonState.Released && playerholdingbutton && !validcode && !codeinvalid)
            {
                justpressed = true;
                // The first qualifying release after firsttouch was set is swallowed. This keeps
                // the release of the A press that confirmed a code from typing a digit.
                if (!firsttouch)
                {
                    switch (codemenuchoice)
                    {
                        // Key 10, bottom-left, moves the write cursor back one slot. It wraps from
                        // slot 0 to slot 24, the last of the 25 slots.
                        case 10:
                            if (codeenteredcurrentlocation > 0)
                            {
                                codeenteredcurrentlocation--;
                            }
                            else
                            {
                                codeenteredcurrentlocation = 24;
                            }
                            break;
                        // Key 11, bottom-middle, writes a zero digit into the current slot and
                        // advances. It wraps from slot 24 back to 0, so a 26th digit overwrites
                        // the first.
                        case 11:
                            codemenuenteredcode[codeenteredcurrentlocation] = 0;
                            if (codeenteredcurrentlocation < 24)
                            {
                                codeenteredcurrentlocation++;
                            }
                            else
                            {
                                codeenteredcurrentlocation = 0;
                            }
                            break;
                        // Key 12, bottom-right, submits the buffer, as Start does below.
                        case 12:
                            testCode();
                            break;
                        // Keys 1 to 9 store their own number. For example, row 2, column 3 gives
                        // choice 6, so 6 is written, and the cursor advances with the same 24-to-0
                        // wrap as key 11.
                        default:
                            codemenuenteredcode[codeenteredcurrentlocation] = codemenuchoice;
                            if (codeenteredcurrentlocation < 24)
                            {
                                codeenteredcurrentlocation++;
                            }
                            else
                            {
                                codeenteredcurrentlocation = 0;
                            }
                            break;
                    }
                    // Keys 1 to 5 play the low tone. Because && binds tighter than ||, the next
                    // test reads (6 to 9) or 11, so keys 6 to 9 and the zero key play the high
                    // tone, and keys 10 and 12 play neither tone.
                    if (codemenuchoice < 6)
                    {
                        keypadLOW.Play();
                    }
                    else if (codemenuchoice >= 6 && codemenuchoice < 10 || codemenuchoice == 11)
                    {
                        keypadHIGH.Play();
                    }
                }
                // Cleared on every qualifying release, so only the single release right after
                // firsttouch was set is ignored.
                firsttouch = false;
            }



            // X is a backspace shortcut with the same wrap as key 10 but no tone. The !justpressed
            // guard keeps it from stacking on a key typed in the same pass.
            if (pad1.Buttons.X == ButtonState.Pressed && oldpad1.Buttons.X == ButtonState.Released && !justpressed && !validcode && !codeinvalid)
            {
                justpressed = true;
                if (codeenteredcurrentlocation > 0)
                {
                    codeenteredcurrentlocation--;
                }
                else
                {
                    codeenteredcurrentlocation = 24;
                }
            }
            // Start submits the entered code through testCode, the same call key 12 makes.
            if (pad1.Buttons.Start == ButtonState.Pressed && oldpad1.Buttons.Start == ButtonState.Released && !justpressed && !validcode && !codeinvalid)
            {
                justpressed = true;
                testCode();
            }
            // With the valid-code prompt showing, A accepts it. Setting firsttouch first makes the
            // keypad ignore the later release of this same A press. decodeCode then runs before
            // checkCodeValidation, in that order.
            if (pad1.Buttons.A == ButtonState.Pressed && oldpad1.Buttons.A == ButtonState.Released && !justpressed && validcode && !codeinvalid)
            {
                justpressed = true;
                woooo.Play();
                validcode = false;
                firsttouch = true;
                decodeCode();
                checkCodeValidation();
            }
            // B dismisses the valid-code prompt without calling decodeCode, leaving the buffer as
            // entered.
            if (pad1.Buttons.B == ButtonState.Pressed && oldpad1.Buttons.B == ButtonState.Released && !justpressed && validcode && !codeinvalid)
            {
                justpressed = true;
                infoback.Play();
                validcode = false;
            }
            // By operator precedence this reads (B edge and invalid prompt) or (A edge and invalid
            // prompt), so either button closes the invalid-code notice with the error sound.
            if (pad1.Buttons.B == ButtonState.Pressed && oldpad1.Buttons.B == ButtonState.Released && !justpressed && !validcode && codeinvalid || pad1.Buttons.A == ButtonState.Pressed && oldpad1.Buttons.A == ButtonState.Released && !justpressed && !validcode && codeinvalid)
            {
                justpressed = true;
                errornoise.Play();
                codeinvalid = false;
            }
        }

        /// <summary>
        /// Moves across six equip slots, 0 to 5, and equips the selected one on A. changeEquipImage
        /// runs after every move so the preview follows the cursor.
        /// </summary>
        public void runEquipMenuControls()
        {
            if (pad1.DPad.Right == ButtonState.Pressed && oldpad1.DPad.Right == ButtonState.Released && equipmenuchoice < 5)
            {
                equipmenuchoice++;
                changeEquipImage();
                infonavigate.Play();
            }
            if (pad1.DPad.Left == ButtonState.Pressed && oldpad1.DPad.Left == ButtonState.Released && equipmenuchoice > 0)
            {
                equipmenuchoice--;
                changeEquipImage();
                infonavigate.Play();
            }
            // switchWeapon plays its own accept or error sound, so none is played here.
            if (pad1.Buttons.A == ButtonState.Pressed && oldpad1.Buttons.A == ButtonState.Released && !justpressed)
            {
                justpressed = true;
                switchWeapon();
            }

        }

        /// <summary>
        /// Moves a vertical cursor over five entries, 0 to 4, and opens one on A. Right shoulder
        /// sets starmenuflag and pauses MediaPlayer instead.
        /// </summary>
        public void runInfoMenuControls()
        {
            if (pad1.DPad.Up == ButtonState.Pressed && oldpad1.DPad.Up == ButtonState.Released && infomenuchoice > 0)
            {
                infomenuchoice--;
                infonavigate.Play();
            }
            if (pad1.DPad.Down == ButtonState.Pressed && oldpad1.DPad.Down == ButtonState.Released && infomenuchoice < 4)
            {
                infomenuchoice++;
                infonavigate.Play();
            }
            if (pad1.Buttons.A == ButtonState.Pressed && oldpad1.Buttons.A == ButtonState.Released && !justpressed)
            {
                justpressed = true;
                // Opens the screen before its sound plays; infoMenuNavigation makes no sound of
                // its own.
                infoMenuNavigation();
                infoselect.Play();
            }
            if (pad1.Buttons.RightShoulder == ButtonState.Pressed && oldpad1.Buttons.RightShoulder == ButtonState.Released && !justpressed)
            {
                justpressed = true;
                starmenuflag = true;
                MediaPlayer.Pause();
            }
            
        }
        /// <summary>
        /// Equips the weapon at equipmenuchoice. Each branch sets at most one weapon flag, so the
        /// flags stay mutually exclusive, and sets playerequippedweapon to the slot number. It also
        /// sets the arm image, two level images and two positions for that weapon. Slots 1 to 5
        /// each need a matching shopitemNpurchased flag; when it is false only the error sound
        /// plays and every field keeps its previous value.
        /// </summary>
        public void switchWeapon()
        {
            switch (equipmenuchoice)
            {
                // Bare hands need no purchase. This is the only branch that leaves crossfistmode
                // as it was; the others clear it.
                case 0:
                    brassknucks = false;
                    vorpalsword = false;
                    burningfist = false;
                    spikedbat = false;
                    sockquarters = false;
                    playerequippedweapon = 0;
                    brutalarmimage = bareknucklesimage;
                    levelweaponimage1 = bareknucklesimage;
                    levelweaponimage2 = bareknucklesimage;
                    brutalarmlocation = new Vector2(325, 485);
                    brutalarmlocation2 = new Vector2(625, 285);
                    infoselect.Play();
                    break;
                // Needs shopitem1purchased. Both level images use the same knuckles image, and the
                // two positions match those of bare hands.
                case 1:
                    if (shopitem1purchased)
                    {
                        brassknucks = true;
                        vorpalsword = false;
                        burningfist = false;
                        spikedbat = false;
                        sockquarters = false;
                        crossfistmode = false;
                        playerequippedweapon = 1;
                        brutalarmimage = armwithknucksimage;
                        levelweaponimage1 = armwithknucksimage;
                        levelweaponimage2 = armwithknucksimage;
                        brutalarmlocation = new Vector2(325, 485);
                        brutalarmlocation2 = new Vector2(625, 285);
                        infoselect.Play();
                    }
                    else
                    {
                        errornoise.Play();
                    }
                    break;
                // Slot 2 needs shopitem5purchased, so shop numbering and slot numbering differ.
                // This weapon uses separate images for the two level images and its own pair of
                // positions.
                case 2:
                    if (shopitem5purchased)
                    {
                        brassknucks = false;
                        vorpalsword = false;
                        burningfist = false;
                        spikedbat = false;
                        sockquarters = true;
                        crossfistmode = false;
                        playerequippedweapon = 2;
                        brutalarmimage = sockoquartersimage1;
                        levelweaponimage1 = sockoquartersimage1;
                        levelweaponimage2 = sockoquartersimage2;
                        brutalarmlocation = new Vector2(585, 385);
                        brutalarmlocation2 = new Vector2(665, 385);
                        infoselect.Play();
                    }
                    else
                    {
                        errornoise.Play();
                    }
                    break;
                // Needs shopitem6purchased and sets its own two positions.
                case 3:
                    if (shopitem6purchased)
                    {
                        brassknucks = false;
                        vorpalsword = false;
                        burningfist = false;
                        spikedbat = true;
                        sockquarters = false;
                        crossfistmode = false;
                        playerequippedweapon = 3;
                        brutalarmimage = spikedbatimage1;
                        levelweaponimage1 = spikedbatimage1;
                        levelweaponimage2 = spikedbatimage2;
                        brutalarmlocation = new Vector2(585, 185);
                        brutalarmlocation2 = new Vector2(625, 385);
                        infoselect.Play();
                    }
                    else
                    {
                        errornoise.Play();
                    }
                    break;
                // Needs shopitem9purchased and reuses the bare-hands positions with its own pair
                // of images.
                case 4:
                    if (shopitem9purchased)
                    {
                        brassknucks = false;
                        vorpalsword = false;
                        burningfist = true;
                        spikedbat = false;
                        sockquarters = false;
                        crossfistmode = false;
                        playerequippedweapon = 4;
                        brutalarmimage = burningfistimage1;
                        levelweaponimage1 = burningfistimage1;
                        levelweaponimage2 = burningfistimage2;
                        brutalarmlocation = new Vector2(325, 485);
                        brutalarmlocation2 = new Vector2(625, 285);
                        infoselect.Play();
                    }
                    else
                    {
                        errornoise.Play();
                    }
                    break;
                // Needs shopitem10purchased. The first position shares its X with bare hands but
                // uses a different Y.
                case 5:
                    if (shopitem10purchased)
                    {
                        brassknucks = false;
                        vorpalsword = true;
                        burningfist = false;
                        spikedbat = false;
                        sockquarters = false;
                        crossfistmode = false;
                        playerequippedweapon = 5;
                        brutalarmimage = vorpalswordimage1;
                        levelweaponimage1 = vorpalswordimage1;
                        levelweaponimage2 = vorpalswordimage2;
                        brutalarmlocation = new Vector2(325, 285);
                        brutalarmlocation2 = new Vector2(625, 285);
                        infoselect.Play();
                    }
                    else
                    {
                        errornoise.Play();
                    }
                    break;
            }
        }

        /// <summary>
        /// Leaves the info menu by clearing infomenu and setting exactly one sub-screen flag for
        /// choices 0 to 4. It also picks the image and background colour for that screen. Other
        /// values change nothing.
        /// </summary>
        public void infoMenuNavigation()
        {
            switch (infomenuchoice)
            {
                case 0:
                    infomenu = false;
                    playerstats = true;
                    infomenuimage = playerstatsimage;
                    backgroundcolor = Color.Red;
                    break;
                case 1:
                    infomenu = false;
                    achieveables = true;
                    infomenuimage = achieveablesimage;
                    backgroundcolor = Color.Gray;
                    break;
                case 2:
                    infomenu = false;
                    tipsforplay = true;
                    infomenuimage = othergamesimage;
                    backgroundcolor = Color.Black;
                    break;
                // This entry sets no backgroundcolor, so the colour from whatever screen set it
                // last stays in place.
                case 3:
                    infomenu = false;
                    creds = true;
                    infomenuimage = credsimage;
                    break;
                case 4:
                    infomenu = false;
                    othergames = true;
                    infomenuimage = othergamesimage;
                    backgroundcolor = Color.Blue;
                    break;
            }
        }

        /// <summary>
        /// Replaces starlist with 200 new stars. Random.Next excludes its upper bound, so speed is
        /// 5 to 11, size 0 to 2, start X 4 to 1269 and start Y 0 to 719. Each star's current
        /// location starts at its start location.
        /// </summary>
        public void generateStars()
        {
            starlist = new List<Stars>();

            for (int i = 0; i < 200; i++)
            {
                // The shared star field is reused as a scratch variable, so it still holds the
                // last star created after the loop.
                star = new Stars(starimage, rndnumber.Next(15, 5000));
                star.speed = rndnumber.Next(5, 12);
                star.size = rndnumber.Next(0, 3);
                star.direction = 4;
                star.type = 1;
                star.startlocationX = rndnumber.Next(4, 1270);
                star.startlocationY = rndnumber.Next(0, 720);
                star.locationY = star.startlocationY;
                star.locationX = star.startlocationX;
                starlist.Add(star);
            }
        }

        /// <summary>
        /// Indexes exactly 200 entries, the count generateStars creates. A shorter starlist makes
        /// the List indexer throw, and an unset one throws a null reference.
        /// </summary>
        public void drawStars() {
            for(int i = 0; i < 200; i++) {
                starlist[i].Draw(spriteBatch);
            }
        }

        /// <summary>
        /// Advances each of the 200 stars one step; the same count rule as drawStars applies.
        /// </summary>
        public void updateStars() {
            for (int i = 0; i < 200; i++) {
                starlist[i].Update(); 
            }
        }

        /// <summary>
        /// Starts one of three fight paths. Each sets its opponent image and a base stage (0, 3 or
        /// 6, three apart) before calling nextStage. A fightselectionchoice outside 0 to 2 does
        /// nothing.
        /// </summary>
        public void setFightPath()
        {
            switch (fightselectionchoice)
            {
                case 0:
                    enemycombatantimage = fightpath1image;
                    currentstage = 0;
                    nextStage();
                    break;
                case 1:
                    enemycombatantimage = fightpath2image;
                    currentstage = 3;
                    nextStage();
                    break;
                case 2:
                    enemycombatantimage = fightpath3image;
                    currentstage = 6;
                    nextStage();
                    break;
            }
        }

        /// <summary>
        /// Builds shiftingcolor for flashing text, toggling green and blue together between 0 and
        /// 255 while red stays at shiftcolorR. The counter rises once per call and is reset to 0
        /// before that increment on a toggle. After the first toggle it therefore runs 1, 2, 3 and
        /// flips when it passes 2, so the colour changes every third call.
        /// </summary>
        public void shiftColor()
        {
            if (shiftcolorcounter > 2)
            {
                // Any green value other than 255 moves to 255 on a toggle, so the colour settles
                // into the two-state cycle.
                if (shiftcolorG == 255)
                {
                    shiftcolorG = 0;
                    shiftcolorB = 0;
                }
                else
                {
                    shiftcolorG = 255;
                    shiftcolorB = 255;
                }
                shiftcolorcounter = 0;
            }
            // The colour is rebuilt on every call, even when no toggle happened.
            shiftingcolor = new Color(shiftcolorR, shiftcolorG, shiftcolorB);
            shiftcolorcounter++;
        }

        /// <summary>
        /// Draws twelve achievement rows: 1 to 6 in a left column at X 100 and 7 to 12 in a right
        /// column at X 700, with Y at 90, 180, 270, 360, 450 and 540 in each. Each pass first
        /// resets the colour to red and the text to a placeholder, so one entry's state never
        /// carries into the next.
        /// </summary>
        public void drawAchieveables() {
            for (int i = 1; i < 13; i++) {
                achieveableunlocked = false;
                achievetextcolor = Color.Red;
                achievetext2="----- to be revealed!";
                switch (i) {
                    case 1:
                        if (achieveable1unlocked) {
                            achieveableunlocked = true;
                            achievetextcolor = Color.Green;
                        }
                        achievelocationX = 100;
                        achievelocationY = 90;
                        // The coloured text is drawn first and the black copy two pixels right and
                        // down is drawn over it, leaving a coloured edge on the black text.
                        spriteBatch.DrawString(gamefont, "Purchase the Brass Knuckles!", new Vector2(achievelocationX + 120, achievelocationY + 15), achievetextcolor);
                        spriteBatch.DrawString(gamefont, "Purchase the Brass Knuckles!", new Vector2(achievelocationX + 122, achievelocationY + 17), Color.Black);
                        break;
                    case 2:
                        if (achieveable2unlocked) {
                            achieveableunlocked = true;
                            achievetextcolor = Color.Green;
                        }
                        achievelocationX = 100;
                        achievelocationY = 180;
                        spriteBatch.DrawString(gamefont, "Purchase the Sock of Quarters!", new Vector2(achievelocationX + 120, achievelocationY + 15), achievetextcolor);
                        spriteBatch.DrawString(gamefont, "Purchase the Sock of Quarters!", new Vector2(achievelocationX + 122, achievelocationY + 17), Color.Black);
                        break;
                    case 3:
                        if (achieveable3unlocked) {
                            achieveableunlocked = true;
                            achievetextcolor = Color.Green;
                        }
                        achievelocationX = 100;
                        achievelocationY = 270;
                        spriteBatch.DrawString(gamefont, "Purchase the Spiked Bat!", new Vector2(achievelocationX + 120, achievelocationY + 15), achievetextcolor);
                        spriteBatch.DrawString(gamefont, "Purchase the Spiked Bat!", new Vector2(achievelocationX + 122, achievelocationY + 17), Color.Black);
                        break;
                    case 4:
                        if (achieveable4unlocked) {
                            achieveableunlocked = true;
                            achievetextcolor = Color.Green;
                        }
                        achievelocationX = 100;
                        achievelocationY = 360;
                        spriteBatch.DrawString(gamefont, "Purchase both special attacks!", new Vector2(achievelocationX + 120, achievelocationY + 15), achievetextcolor);
                        spriteBatch.DrawString(gamefont, "Purchase both special attacks!", new Vector2(achievelocationX + 122, achievelocationY + 17), Color.Black);
                        break;
                    case 5:
                        if (achieveable5unlocked) {
                            achieveableunlocked = true;
                            achievetextcolor = Color.Green;
                        }
                        // The real goal text appears only once shopitem6purchased is set; until
                        // then the placeholder is shown, even if this achievement is unlocked.
                        if (shopitem6purchased) {
                            achievetext2 = "Purchase the BURNING FIST!!!";
                        }
                        achievelocationX = 100;
                        achievelocationY = 450;
                        spriteBatch.DrawString(gamefont, achievetext2, new Vector2(achievelocationX + 120, achievelocationY + 15), achievetextcolor);
                        spriteBatch.DrawString(gamefont, achievetext2, new Vector2(achievelocationX + 122, achievelocationY + 17), Color.Black);
                        break;
                    case 6:
                        if (achieveable6unlocked) {
                            achieveableunlocked = true;
                            achievetextcolor = Color.Green;
                        }
                        // The goal text stays hidden until shopitem9purchased is set.
                        if (shopitem9purchased) {
                            achievetext2 = "Purchase the V.O.R.P.A.L. Sword";
                        }
                        achievelocationX = 100;
                        achievelocationY = 540;
                        spriteBatch.DrawString(gamefont, achievetext2, new Vector2(achievelocationX + 120, achievelocationY + 15), achievetextcolor);
                        spriteBatch.DrawString(gamefont, achievetext2, new Vector2(achievelocationX + 122, achievelocationY + 17), Color.Black);
                        break;
                    case 7:
                        if (achieveable7unlocked) {
                            achieveableunlocked = true;
                            achievetextcolor = Color.Green;
                        }
                        achievelocationX = 700;
                        achievelocationY = 90;
                        spriteBatch.DrawString(gamefont, "Clear Class B Tourney!", new Vector2(achievelocationX + 120, achievelocationY + 15), achievetextcolor);
                        spriteBatch.DrawString(gamefont, "Clear Class B Tourney!", new Vector2(achievelocationX + 122, achievelocationY + 17), Color.Black);
                        break;
                    case 8:
                        if (achieveable8unlocked) {
                            achieveableunlocked = true;
                            achievetextcolor = Color.Green;
                        }
                        achievelocationX = 700;
                        achievelocationY = 180;
                        spriteBatch.DrawString(gamefont, "Purchase Bro Pack # 1", new Vector2(achievelocationX + 120, achievelocationY + 15), achievetextcolor);
                        spriteBatch.DrawString(gamefont, "Purchase Bro Pack # 1", new Vector2(achievelocationX + 122, achievelocationY + 17), Color.Black);
                        break;
                    case 9:
                        if (achieveable9unlocked) {
                            achieveableunlocked = true;
                            achievetextcolor = Color.Green;
                        }
                        achievelocationX = 700;
                        achievelocationY = 270;
                        spriteBatch.DrawString(gamefont, "Clear Class A Brawl!", new Vector2(achievelocationX + 120, achievelocationY + 15), achievetextcolor);
                        spriteBatch.DrawString(gamefont, "Clear Class A Brawl!", new Vector2(achievelocationX + 122, achievelocationY + 17), Color.Black);
                        break;
                    case 10:
                        if (achieveable10unlocked) {
                            achieveableunlocked = true;
                            achievetextcolor = Color.Green;
                        }
                        achievelocationX = 700;
                        achievelocationY = 360;
                        spriteBatch.DrawString(gamefont, "Do over $30000 of\r\ndamage in one round!", new Vector2(achievelocationX + 120, achievelocationY + 15), achievetextcolor);
                        spriteBatch.DrawString(gamefont, "Do over $30000 of\r\ndamage in one round!", new Vector2(achievelocationX + 122, achievelocationY + 17), Color.Black);
                        break;
                    case 11:
                        if (achieveable11unlocked)
                        {
                            achieveableunlocked = true;
                            achievetextcolor = Color.Green;
                        }
                        // The goal text is revealed by achievement 9, not by its own unlock flag.
                        if (achieveable9unlocked)
                        {
                            achievetext2 = "Defeat the GALACTIC boss!!!";
                        }
                        achievelocationX = 700;
                        achievelocationY = 450;
                        spriteBatch.DrawString(gamefont, achievetext2, new Vector2(achievelocationX + 120, achievelocationY + 15), achievetextcolor);
                        spriteBatch.DrawString(gamefont, achievetext2, new Vector2(achievelocationX + 122, achievelocationY + 17), Color.Black);
                        break;
                    case 12:
                        if (achieveable12unlocked)
                        {
                            achieveableunlocked = true;
                            achievetextcolor = Color.Green;
                        }
                        // The goal text is revealed once achievement 11 is unlocked, making
                        // entries 9, 11 and 12 a chain of reveals.
                        if (achieveable11unlocked)
                        {
                            achievetext2 = "Engage CrossWrist Mode!!!\r\n--[rb] at Main Menu--";
                        }
                        achievelocationX = 700;
                        achievelocationY = 540;
                        spriteBatch.DrawString(gamefont, achievetext2, new Vector2(achievelocationX + 120, achievelocationY + 15), achievetextcolor);
                        spriteBatch.DrawString(gamefont, achievetext2, new Vector2(achievelocationX + 122, achievelocationY + 17), Color.Black);
                        break;
                }
                // Shown whenever completedthegame is set; the two copies offset by five pixels
                // give a shadowed look.
                if (completedthegame)
                {
                    spriteBatch.DrawString(gamefont3, "CONGRATULATIONS! KPL INVADERS AVAILABLE!\r\n                           [RB] AT INFO MENU!", new Vector2(255, 625), Color.MediumPurple);
                    spriteBatch.DrawString(gamefont3, "CONGRATULATIONS! KPL INVADERS AVAILABLE!\r\n                           [RB] AT INFO MENU!", new Vector2(260, 620), Color.Purple);
                }
                // Draws the 60-by-60 icon at the row's anchor, tinted green when unlocked and red
                // otherwise, since it reuses achievetextcolor.
                spriteBatch.Draw(codemenubuttonimage, new Rectangle(achievelocationX, achievelocationY, 60, 60), achievetextcolor);
            }
        }
        /// <summary>
        /// Draws five stats at fixed screen positions, with line breaks and spaces placing each
        /// value under its label. The totals 6 and 12 match the six equip slots and twelve
        /// achievement rows above, but the 3 paths are written as fixed text.
        /// </summary>
        public void drawPlayerStats() {
            spriteBatch.DrawString(gamefont, "Player Strength : \r\n\r\n           " + (playerstrength).ToString(), new Vector2(250, 100), Color.Azure);
            spriteBatch.DrawString(gamefont, "Paths Unlocked : \r\n\r\n         " +  pathsunlocked + " of 3", new Vector2(800, 100), Color.Azure);
            spriteBatch.DrawString(gamefont, "Weapons Unlocked : \r\n\r\n           " +  weaponsunlocked + " of 6", new Vector2(250, 600), Color.Azure);
            spriteBatch.DrawString(gamefont, "Achievables Achieved : \r\n\r\n           " + achievementsunlocked + " of 12", new Vector2(800, 600), Color.Azure);
            spriteBatch.DrawString(gamefont, "Cash in hand : \r\n\r\n       " + totalplayercash, new Vector2(550, 300), Color.Azure);
       }
        /// <summary>
        /// Draws the credits screen. The second line uses shiftingcolor, so it flashes only while
        /// shiftColor keeps being called.
        /// </summary>
        public void drawCreds() {
            spriteBatch.DrawString(gamefont, "Give  cred  to  Vex!!!", new Vector2(700, 150), Color.White);
            spriteBatch.DrawString(gamefont, "  the  Exalted  one!", new Vector2(700, 210), shiftingcolor);
            spriteBatch.Draw(zorimage, new Vector2(100, 100),Color.White);
            spriteBatch.DrawString(gamefont, "For  he  hath  brought  you everything!", new Vector2(600, 350), Color.White);
            spriteBatch.DrawString(gamefont, "Every sample, every graphic, every line of code.", new Vector2(550, 425), Color.White);
            spriteBatch.DrawString(gamefont, "Everything, including this font!", new Vector2(640, 500), Color.White);
        }
        /// <summary>
        /// Draws two logos side by side and two lines in shiftingcolor, which depend on shiftColor
        /// in the same way as the credits.
        /// </summary>
        public void drawOtherGames() {
            spriteBatch.DrawString(gamefont, "Look  for  other  exciting  and  interesting  titles  coming  soon!", new Vector2(200, 100), Color.Yellow);
            spriteBatch.Draw(greatapeslogoimage, new Vector2(200, 200), Color.White);
            spriteBatch.Draw(dinorampagelogoimage, new Vector2(680, 200), Color.White);
            spriteBatch.DrawString(gamefont, " There's  always  something  interesting  coming  out  from  KPL!", new Vector2(200, 580), shiftingcolor);
            spriteBatch.DrawString(gamefont, "Check us out @ kplstudio.example !!!", new Vector2(375, 630), shiftingcolor);
        }
        /// <summary>
        /// Draws the tips list in gamefont7 with every line in scrollingcolor5, which is set
        /// elsewhere. Lines sit 70 pixels apart from Y 150, after a heading at Y 80 that leading
        /// spaces push to the right.
        /// </summary>
        public void drawTipsForPlay() {
            spriteBatch.DrawString(gamefont7, "                                                                Tips for Playing :", new Vector2(90, 80), scrollingcolor5);
            spriteBatch.DrawString(gamefont7, "* The base game mechanic is simple : MASH THAT [A BUTTON] TO PUNCH!", new Vector2(90, 150), scrollingcolor5);
            spriteBatch.DrawString(gamefont7, "* Power makes defeating enemies easier!", new Vector2(90, 220), scrollingcolor5);
            spriteBatch.DrawString(gamefont7, "* Throw special attacks at opportune times, like when they are ready!", new Vector2(90, 290), scrollingcolor5);
            spriteBatch.DrawString(gamefont7, "* At a point, just winning becomes useless and money becomes everything!", new Vector2(90, 360), scrollingcolor5);
            spriteBatch.DrawString(gamefont7, "* Put the hurt on some chum for longer, then win, and watch the fortunes fly!", new Vector2(90, 430), scrollingcolor5);
            spriteBatch.DrawString(gamefont7, "* Perseverence is the best strategy! If you cant win, buy some equipment!", new Vector2(90, 500), scrollingcolor5);
            spriteBatch.DrawString(gamefont7, "                       ******    You get money for losing!    ******", new Vector2(90, 570), scrollingcolor5);
            spriteBatch.DrawString(gamefont7, "* The galaxy is up for grabs! Take it, its yours!", new Vector2(90, 640), scrollingcolor5);
        }
    }
}
