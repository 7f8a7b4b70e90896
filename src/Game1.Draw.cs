/*
 * Renders one frame of the game by checking a series of independent mode flags in a fixed order
 * and drawing each active screen in its own SpriteBatch Begin/End pair: intro warnings, title,
 * main menu, fight selection, get-ready card, shop, info pages, ending cinema, celebration,
 * password menu, equip menu, the fight itself, and finally the pop-up toasts and confirmation
 * dialogs. Because each block ends its batch before the next starts, a later block that calls
 * GraphicsDevice.Clear wipes anything an earlier block drew this frame, while blocks without a
 * clear layer on top. The flags, timers, positions and colours read here are fields of the partial
 * Game1 class. Draw also writes some of that state: the fight block caches the current damage-tier
 * face images for the punch frame, and helpers such as generateStars, updateStars, scrollColor2
 * and shiftColor are called from here, so those effects run once per drawn frame.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace punchTHATface
{
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        protected override void Draw(GameTime gameTime)
        {
                spriteBatch.Begin();
                spriteBatch.End();

                // Intro screen: black background with the logo, then four notice lines that appear
                // one after another as introtimer passes 100, 200, 300 and 400. With introtimer at
                // 250, for example, only the first two lines are drawn. Each line has its own
                // colour field, so their fade or tint is driven by whatever sets introcolor1 to
                // introcolor4.
                if (intromode)
                {
                    GraphicsDevice.Clear(Color.Black);
                    spriteBatch.Begin();
                    spriteBatch.Draw(gndlogoimage, gndlogolocation, gndlogocolor);

                    // The thresholds are strict, so at exactly 100 the first line is still hidden
                    // and appears from 101.
                    if (introtimer > 100)
                    {
                        spriteBatch.DrawString(gamefont6, "             * This game is fiction. Any similarities to REAL people is all in your head.",
                            new Vector2(50.0f, 450.0f), introcolor1);
                    }
                    if (introtimer > 200)
                    {
                        spriteBatch.DrawString(gamefont6, "        * Some people have epilepsy. Others just get sick. If this is you, be warned.",
                            new Vector2(50.0f, 510.0f), introcolor2);
                    }
                    if (introtimer > 300)
                    {
                        spriteBatch.DrawString(gamefont6, "                   * We take no responsibility for damage done to your controller.",
                             new Vector2(50.0f, 570.0f), introcolor3);
                    }
                    if (introtimer > 400)
                    {
                        spriteBatch.DrawString(gamefont6, "          * This game utilizes a password system. * Kids, get your notebooks handy.",
                             new Vector2(50.0f, 630.0f), introcolor4);
                    }
                    spriteBatch.End();
                }

                // Title screen reuses the fight artwork. While armanimationframe is -1 the face is
                // shown at one of four damage stages chosen by titleanimationframe. When it is 1
                // the punched face and the second weapon pose are shown instead.
                if (titlescreen)
                {
                    spriteBatch.Begin();
                    if (armanimationframe == -1)
                    {
                        // The white clear sits inside the idle branch, so during the punch frame
                        // the screen is cleared to red (case 1 below) rather than white.
                        GraphicsDevice.Clear(Color.White);
                        // A titleanimationframe outside 0 to 3 draws no face parts at all. Stages
                        // 1 to 3 also overlay the matching logo image; stage 0 has no logo.
                        switch (titleanimationframe)
                        {
                            case 0:
                                spriteBatch.Draw(brutalfaceimage, brutalfacelocation, Color.White);
                                spriteBatch.Draw(brutaleyeimage, brutaleyelocation, Color.White);
                                spriteBatch.Draw(brutalnoseimage, brutalnoselocation, Color.White);
                                spriteBatch.Draw(brutalmouthimage, brutalmouthlocation, Color.White);
                                break;
                            case 1:
                                spriteBatch.Draw(brutalface2image, brutalfacelocation, Color.White);
                                spriteBatch.Draw(brutaleye2image, brutaleyelocation, Color.White);
                                spriteBatch.Draw(brutalnose2image, brutalnoselocation, Color.White);
                                spriteBatch.Draw(brutalmouth2image, brutalmouthlocation, Color.White);
                                spriteBatch.Draw(hitthatfacelogoimage, hitthatfacelogolocation, Color.White);
                                break;
                            case 2:
                                spriteBatch.Draw(brutalface3image, brutalfacelocation, Color.White);
                                spriteBatch.Draw(brutaleye3image, brutaleyelocation, Color.White);
                                spriteBatch.Draw(brutalnose3image, brutalnoselocation, Color.White);
                                spriteBatch.Draw(brutalmouth3image, brutalmouthlocation, Color.White);
                                spriteBatch.Draw(hitthatfacelogo2image, hitthatfacelogolocation, Color.White);
                                break;
                            case 3:
                                spriteBatch.Draw(brutalface4image, brutalfacelocation, Color.White);
                                spriteBatch.Draw(brutaleye4image, brutaleyelocation, Color.White);
                                spriteBatch.Draw(brutalnose4image, brutalnoselocation, Color.White);
                                spriteBatch.Draw(brutalmouth4image, brutalmouthlocation, Color.White);
                                spriteBatch.Draw(hitthatfacelogo3image, hitthatfacelogolocation, Color.White);
                                break;
                        }
                    }

                    // Any armanimationframe other than -1 or 1 draws neither weapon pose nor
                    // punched face, so only the trial overlay and start prompt would show.
                    switch (armanimationframe)
                    {
                        case -1:
                            spriteBatch.Draw(levelweaponimage1, brutalarmlocation, Color.White);
                            break;
                        case 1:
                            spriteBatch.Draw(brutalfacepunchedimage, brutalfacelocation, Color.White);
                            spriteBatch.Draw(brutaleyepunchedimage, brutaleyelocation, Color.White);
                            spriteBatch.Draw(brutalnosepunchedimage, brutalnoselocation, Color.White);
                            spriteBatch.Draw(brutalmouthpunchedimage, brutalmouthlocation, Color.White);
                            spriteBatch.Draw(levelweaponimage2, brutalarmlocation2, Color.White);
                            // The clear comes after the sprites were queued, but with the default
                            // Begin the batch only submits its sprites at End, so they still
                            // appear over the red background.
                            GraphicsDevice.Clear(Color.Red);
                            break;
                    }

                    // In trial mode a censor image covers the eye area. Which of the two is used
                    // depends on the eye's vertical position being exactly 200.0f; any other Y,
                    // including values close to it, selects the second image.
                    if (Guide.IsTrialMode)
                    {
                        if (brutaleyelocation.Y == 200.0f)
                        {
                            spriteBatch.Draw(face1censoredimage, brutaleyelocation, Color.White);
                        }
                        else
                        {
                            spriteBatch.Draw(face2censoredimage, brutaleyelocation, Color.White);
                        }
                    }
                    // The start prompt is hidden while the exit confirmation is up, so the dialog
                    // drawn at the end of Draw is not mixed with it.
                    if (askforstart && !askforexit)
                    {
                        spriteBatch.Draw(askforstartimage, askforstartlocation, Color.White);
                    }

                    spriteBatch.End();
                }

                // Main menu: five fixed tiles, three on the top row at x 65, 490 and 915 and two
                // on the bottom row at x 240 and 690, drawn with no clear of their own.
                if (mainmenu)
                {
                    spriteBatch.Begin();

                    spriteBatch.Draw(menuselection1image, new Vector2(65.0f, 120.0f), Color.White);
                    spriteBatch.Draw(menuselection2image, new Vector2(490.0f, 120.0f), Color.White);
                    spriteBatch.Draw(menuselection3image, new Vector2(915.0f, 120.0f), Color.White);
                    spriteBatch.Draw(menuselection4image, new Vector2(240.0f, 490.0f), Color.White);
                    spriteBatch.Draw(menuselection5image, new Vector2(690.0f, 490.0f), Color.White);

                    // currentmenuchoice is 1-based and maps to the tile with the same number. The
                    // cursor sits slightly left of each tile, for example choice 2 puts it at
                    // (410, 200) beside the tile at x 490. A value outside 1 to 5 shows no cursor.
                    switch (currentmenuchoice)
                    {
                        case 1:
                            spriteBatch.Draw(menucursorimage, new Vector2(-25.0f, 200.0f), Color.White);
                            break;
                        case 2:
                            spriteBatch.Draw(menucursorimage, new Vector2(410.0f, 200.0f), Color.White);
                            break;
                        case 3:
                            spriteBatch.Draw(menucursorimage, new Vector2(835.0f, 200.0f), Color.White);
                            break;
                        case 4:
                            spriteBatch.Draw(menucursorimage, new Vector2(150.0f, 500.0f), Color.White);
                            break;
                        case 5:
                            spriteBatch.Draw(menucursorimage, new Vector2(630.0f, 500.0f), Color.White);
                            break;
                    }

                    // Only a text label marks that crossfistmode is on; the menu tiles themselves
                    // are unchanged.
                    if (crossfistmode)
                    {
                        spriteBatch.DrawString(gamefont, "Crosswrist Mode", new Vector2(100.0f, 650.0f), Color.White);
                    }
                    spriteBatch.End();
                }

                // Fight selection: two paths always shown, a third only once achieveable9unlocked
                // is set. The selected path label is drawn in shiftingcolor, the others in fixed
                // colours.
                if (fightselectionscreen)
                {
                    spriteBatch.Begin();
                    spriteBatch.Draw(fightpath1image, new Vector2(200.0f, 100.0f), Color.White);
                    // The second path image is stretched 18 pixels wider than its texture through
                    // the destination rectangle and tinted dark gray.
                    spriteBatch.Draw(fightpath2image, new Rectangle(700, 100, fightpath2image.Width + 18, fightpath2image.Height), Color.DarkGray);

                    if (achieveable9unlocked)
                    {
                        spriteBatch.Draw(fightpath3image, new Vector2(300.0f, 500.0f), Color.DarkGray);
                        // This label is drawn even when the third path is not selected; case 2
                        // below draws the same text at the same spot again in shiftingcolor on top
                        // of it.
                        spriteBatch.DrawString(gamefont, "Class --REAL--", new Vector2(500.0f, 500.0f), Color.LightGray);
                    }

                    // fightselectionchoice 0 and 1 highlight the top two paths; 2 highlights the
                    // third. Case 2 draws its label regardless of achieveable9unlocked, so with
                    // the path locked only the text would appear.
                    switch (fightselectionchoice)
                    {
                        case 0:
                            spriteBatch.DrawString(gamefont, "Class B Tourney", new Vector2(230.0f, 300.0f), shiftingcolor);
                            // The second path label is the fighttext2 field rather than a literal,
                            // so its wording is set elsewhere.
                            spriteBatch.DrawString(gamefont, fighttext2, new Vector2(710.0f, 300.0f), Color.LightGray);
                            break;
                        case 1:
                            spriteBatch.DrawString(gamefont, "Class B Tourney", new Vector2(230.0f, 300.0f), Color.White);
                            spriteBatch.DrawString(gamefont, fighttext2, new Vector2(710.0f, 300.0f), shiftingcolor);
                            break;
                        case 2:
                            spriteBatch.DrawString(gamefont, "Class B Tourney", new Vector2(230.0f, 300.0f), Color.White);
                            spriteBatch.DrawString(gamefont, fighttext2, new Vector2(710.0f, 300.0f), Color.LightGray);
                            spriteBatch.DrawString(gamefont, "Class --REAL--", new Vector2(500.0f, 500.0f), shiftingcolor);
                            break;
                    }
                    spriteBatch.End();
                }

                // Get-ready card shown before a stage: gray background with the opponent picture,
                // or for the third path a black starfield, followed by the stage number and name
                // in crimson with a dark shadow.
                if (getready)
                {
                    spriteBatch.Begin();
                    // The gray clear is immediately replaced by black when the third path is
                    // chosen, so only one of the two colours is ever visible.
                    GraphicsDevice.Clear(Color.Gray);
                    if (fightselectionchoice == 2)
                    {
                        GraphicsDevice.Clear(Color.Black);
                        // Stars are generated and drawn every frame this card is up, and only
                        // moved when bossfight is set, so the starfield is animated here only for
                        // the boss.
                        generateStars();
                        drawStars();
                        if (bossfight) { updateStars(); }
                    }
                    else
                    {
                        // Four black copies offset 4 pixels diagonally in each direction, then the
                        // white copy on top, give the opponent picture a black outline about 4
                        // pixels thick.
                        spriteBatch.Draw(enemycombatantimage, new Vector2(stagepicturelocationX - 4, stagepicturelocationY - 4), Color.Black);
                        spriteBatch.Draw(enemycombatantimage, new Vector2(stagepicturelocationX - 4, stagepicturelocationY + 4), Color.Black);
                        spriteBatch.Draw(enemycombatantimage, new Vector2(stagepicturelocationX + 4, stagepicturelocationY - 4), Color.Black);
                        spriteBatch.Draw(enemycombatantimage, new Vector2(stagepicturelocationX + 4, stagepicturelocationY + 4), Color.Black);
                        spriteBatch.Draw(enemycombatantimage, new Vector2(stagepicturelocationX, stagepicturelocationY), Color.White);
                    }
                    // Each text is drawn first in black 2 pixels up and left, then in crimson,
                    // producing a drop shadow. The stage number is at a fixed x while the name
                    // uses stagenamelocationX, so the name can be positioned or slid on its own.
                    spriteBatch.DrawString(gamefont, stagenumber, new Vector2(588.0f, 438.0f), Color.Black);
                    spriteBatch.DrawString(gamefont, stagename, new Vector2(stagenamelocationX - 2, 478.0f), Color.Black);
                    spriteBatch.DrawString(gamefont, stagenumber, new Vector2(590.0f, 440.0f), Color.Crimson);
                    spriteBatch.DrawString(gamefont, stagename, new Vector2(stagenamelocationX, 480.0f), Color.Crimson);
                    spriteBatch.End();
                }

                // Shop screen, also drawn during shoptransition so the frame and arrows stay
                // visible while the price, cash and page dots are hidden.
                if (shopmenu || shoptransition)
                {
                    spriteBatch.Begin();
                    // The knobs are queued before the full-screen shop image at the origin, and
                    // the batch keeps submission order, so the knobs only show through transparent
                    // areas of that image.
                    spriteBatch.Draw(shopknob1image, new Vector2(300.0f, 510.0f), Color.White);
                    spriteBatch.Draw(shopknob2image, new Vector2(800.0f, 510.0f), Color.White);
                    spriteBatch.Draw(shopmenuscreenimage, new Vector2(0.0f, 0.0f), Color.White);
                    if (!shoptransition)
                    {
                        // Cash is shown in yellow; the price line below changes colour to tell the
                        // player whether the current item is affordable.
                        spriteBatch.DrawString(gamefont, "     Total Cash : $" + totalplayercash.ToString(), new Vector2(800.0f, 430.0f), Color.Yellow);
                        // A purchased item shows a gray PURCHASED label and the purchased stamp
                        // instead of a price.
                        if (isshopitempurchased)
                        {
                            spriteBatch.DrawString(gamefont, "     Item Price : PURCHASED", new Vector2(150.0f, 430.0f), Color.Gray);
                            spriteBatch.Draw(shopitempurchasedimage, new Vector2(500.0f, 200.0f), Color.White);
                        }
                        else if (totalplayercash > shopitemprice - 1)
                        {
                            spriteBatch.DrawString(gamefont, "     Item Price : $" + shopitemprice.ToString(), new Vector2(150.0f, 430.0f), Color.LightGreen);
                        }
                        else
                        {
                            spriteBatch.DrawString(gamefont, "     Item Price : $" + shopitemprice.ToString(), new Vector2(150.0f, 430.0f), Color.Red);
                        }

                        // One dot per shop item, with i running from 1 to shopmenuitemcount and x
                        // = 600 + 10 * i; the dot whose index equals shopmenuchoice is tomato red.
                        // With three items and choice 2, dots sit at 610, 620 and 630 and the
                        // middle one is highlighted. With zero items no dots are drawn.
                        for (int i = 1; i < shopmenuitemcount + 1; i++)
                        {
                            if (i == shopmenuchoice)
                            {
                                spriteBatch.DrawString(gamefont, ".", new Vector2(600.0f + 10 * i, 430.0f), Color.Tomato);
                            }
                            else
                            {
                                spriteBatch.DrawString(gamefont, ".", new Vector2(600.0f + 10 * i, 430.0f), Color.Gray);
                            }
                        }
                    }
                    // The left arrow is the same texture as the right one, drawn mirrored through
                    // SpriteEffects.FlipHorizontally into a rectangle of its own size at (70,
                    // 190). It turns gray on the first item, since shopmenuchoice is 1-based.
                    if (shopmenuchoice > 1)
                    {
                        spriteBatch.Draw(shopmenuarrowimage, new Rectangle(70, 190, shopmenuarrowimage.Width, shopmenuarrowimage.Height), null, Color.White, 0.0f, new Vector2(0.0f, 0.0f), SpriteEffects.FlipHorizontally, 0.0f);
                    }
                    else
                    {
                        spriteBatch.Draw(shopmenuarrowimage, new Rectangle(70, 190, shopmenuarrowimage.Width, shopmenuarrowimage.Height), null, Color.Gray, 0.0f, new Vector2(0.0f, 0.0f), SpriteEffects.FlipHorizontally, 0.0f);
                    }
                    // The right arrow is gray once shopmenuchoice reaches shopmenuitemcount,
                    // signalling there is no next item.
                    if (shopmenuchoice < shopmenuitemcount)
                    {
                        spriteBatch.Draw(shopmenuarrowimage, new Vector2(1160.0f, 190.0f), Color.White);
                    }
                    else
                    {
                        spriteBatch.Draw(shopmenuarrowimage, new Vector2(1160.0f, 190.0f), Color.Gray);
                    }
                    // shopmenuimage is queued last at the origin, so it is layered over every
                    // other element of the shop.
                    spriteBatch.Draw(shopmenuimage, new Vector2(0.0f, 0.0f), Color.White);
                    spriteBatch.End();
                }

                // Info menu: cleared to backgroundcolor with the starfield behind. When
                // starmenuflag is off it lists five entries; when on it shows only a return hint
                // and, if extragame is set, the extra game.
                if (infomenu)
                {
                    spriteBatch.Begin();
                    GraphicsDevice.Clear(backgroundcolor);
                    drawStars();
                    if (!starmenuflag)
                    {
                        spriteBatch.DrawString(gamefont, "* PLAYER STATS", new Vector2(550.0f, 120.0f), Color.GreenYellow);
                        spriteBatch.DrawString(gamefont, "* ACHIEVEABLES", new Vector2(550.0f, 220.0f), Color.GreenYellow);
                        spriteBatch.DrawString(gamefont, "* TIPS FOR PLAY", new Vector2(550.0f, 320.0f), Color.GreenYellow);
                        spriteBatch.DrawString(gamefont, "* CREDS", new Vector2(550.0f, 420.0f), Color.GreenYellow);
                        spriteBatch.DrawString(gamefont, "* OTHER", new Vector2(550.0f, 520.0f), Color.GreenYellow);
                        // infomenuchoice is 0-based: the marker's y is 125 + 100 * choice, so
                        // choice 0 sits at 125 beside the first entry at 120, and choice 4 at 525
                        // beside the fifth at 520.
                        spriteBatch.DrawString(gamefont, ">", new Vector2(530.0f, 125.0f + 100 * infomenuchoice), Color.Honeydew);
                    }
                    else
                    {
                        spriteBatch.DrawString(gamefont, "[RB] return to menu", new Vector2(900.0f, 680.0f), Color.GreenYellow);
                        if (extragame)
                        {
                            // drawExtraGame runs inside this batch, after Begin and before End, so
                            // it can queue its sprites on the same spriteBatch.
                            drawExtraGame();
                        }
                    }
                spriteBatch.End();
                }

                // Info sub-pages share one batch, a background clear and the info frame image.
                // Each flag calls its own helper, and if more than one flag is set all of them are
                // drawn in the order achieveables, stats, credits, other, tips, each later page on
                // top.
                if (playerstats || achieveables || tipsforplay || creds || othergames)
                {
                    spriteBatch.Begin();

                    GraphicsDevice.Clear(backgroundcolor);
                    spriteBatch.Draw(infomenuimage, new Vector2(0.0f, 0.0f), Color.White);
                    if (achieveables) { drawAchieveables(); }
                    if (playerstats) { drawPlayerStats(); }
                    if (creds) { drawCreds(); }
                    if (othergames) { drawOtherGames(); }
                    if (tipsforplay) { drawTipsForPlay(); }

                    spriteBatch.End();
                }

                // Ending cinema: each endsequence flag adds its own layer, and endcinemaover and
                // endcinemapost add the return prompt and the final image. The first three stages
                // each clear the screen, so the last of those that is set decides the background.
                if (endingscreen)
                {
                    spriteBatch.Begin();
                    if (endsequence1)
                    {
                        GraphicsDevice.Clear(Color.Black);
                        drawStars();
                        // scrollColor2 is called before the boss image is queued so that
                        // scrollingcolor2, used as its tint, is updated for this frame.
                        scrollColor2();
                        spriteBatch.Draw(planetearthimage, new Vector2(0.0f, 0.0f), Color.White);
                        spriteBatch.Draw(bossdestroydisplayimage, new Vector2(0.0f, 0.0f), scrollingcolor2);
                        spriteBatch.Draw(spacefalldisplayimage, new Vector2(0.0f, 0.0f), Color.White);
                    }
                    if (endsequence2)
                    {
                        // Falling scene: the forward-facing sprite is drawn only while
                        // dudefallingforwardmovement is set, under the main falling display image
                        // at the same position.
                        GraphicsDevice.Clear(endingcolor);
                        if (dudefallingforwardmovement)
                        {
                            spriteBatch.Draw(dudefallingforwardimage, new Vector2(dudefallinglocationX, dudefallinglocationY), Color.White);
                        }
                        spriteBatch.Draw(dudefallingdisplayimage, new Vector2(dudefallinglocationX, dudefallinglocationY), Color.White);
                        // Both cloud strips use the same texture stretched to 1280 pixels wide at
                        // their own positions, so two copies can be scrolled independently to
                        // cover the screen.
                        spriteBatch.Draw(cloudsimage, new Rectangle(clouds1locationX, clouds1locationY, 1280, cloudsimage.Height), Color.White);
                        spriteBatch.Draw(cloudsimage, new Rectangle(clouds2locationX, clouds2locationY, 1280, cloudsimage.Height), Color.White);

                        // Each credit line is drawn in black 2 pixels up and left, then in white,
                        // and scrolls horizontally through credit1scrollX and credit2scrollX.
                        spriteBatch.DrawString(gamefont, credit1, new Vector2(credit1scrollX - 2, 598.0f), Color.Black);
                        spriteBatch.DrawString(gamefont, credit1, new Vector2(credit1scrollX, 600.0f), Color.White);
                        spriteBatch.DrawString(gamefont, credit2, new Vector2(credit2scrollX - 2, 598.0f), Color.Black);
                        spriteBatch.DrawString(gamefont, credit2, new Vector2(credit2scrollX, 600.0f), Color.White);
                    }
                    if (endsequence3)
                    {
                        GraphicsDevice.Clear(endingcolor);
                        spriteBatch.Draw(dudehitsgrounddisplayimage, new Vector2(0.0f, 0.0f), Color.White);
                        spriteBatch.Draw(mountainbackdrop, new Vector2(0.0f, 0.0f), Color.White);
                    }
                    // This stage has no clear of its own; its two images are placed at craterlakeY
                    // and crateroutlookY, so their vertical movement comes from those fields.
                    if (endsequence4)
                    {
                        spriteBatch.Draw(craterlakeimage, new Vector2(0.0f, craterlakeY), Color.White);
                        spriteBatch.Draw(crateroutlookimage, new Vector2(0.0f, crateroutlookY), Color.White);
                    }
                    if (endcinemaover)
                    {
                        spriteBatch.Draw(abuttonimage, new Vector2(800.0f, 600.0f), Color.White);
                        spriteBatch.DrawString(gamefont, "Back to Menu", new Vector2(860.0f, 610.0f), Color.White);
                    }
                    // The crater fist image is queued after everything else in the ending batch,
                    // so when endcinemapost is set it lies on top of the other ending layers.
                    if (endcinemapost)
                    {
                        spriteBatch.Draw(craterfistimage, new Vector2(0.0f, 0.0f), Color.White);
                    }



                    spriteBatch.End();
                }

                // Celebration screen after a path is completed. Outside the boss fight the text
                // depends on which path was just finished; the boss fight has its own thank-you
                // text and no ready prompt.
                if (celebratescreen)
                {
                    spriteBatch.Begin();
                    GraphicsDevice.Clear(backgroundcolor);
                    if (!bossfight)
                    {
                        spriteBatch.DrawString(gamefont, "press (A) when ready.", new Vector2(530.0f, 650.0f), shiftingcolor);

                        // The bonus amounts here are display text only; this method does not
                        // change any cash value.
                        switch (fightselectionchoice)
                        {
                            case 0:
                                spriteBatch.DrawString(gamefont, "Congratulations!", new Vector2(200.0f, 200.0f), Color.GreenYellow);
                                spriteBatch.DrawString(gamefont, "You are fantastic! I mean that!", new Vector2(400.0f, 250.0f), Color.Turquoise);
                                spriteBatch.DrawString(gamefont, "Have you tried out for the olympics?", new Vector2(600.0f, 300.0f), Color.Thistle);
                                spriteBatch.DrawString(gamefont, "Here! Take some cash! Go buy some stuff!", new Vector2(300.0f, 350.0f), Color.SteelBlue);
                                spriteBatch.DrawString(gamefont, "Class B Tourney --- Defeated!", new Vector2(250.0f, 400.0f), shiftingcolor);
                                spriteBatch.DrawString(gamefont, "$10,000 bonus!", new Vector2(700.0f, 400.0f), shiftingcolor);
                                break;
                            case 1:
                                spriteBatch.DrawString(gamefont, "Congratulations!", new Vector2(600.0f, 200.0f), Color.GreenYellow);
                                spriteBatch.DrawString(gamefont, "Awesome job! I mean that!", new Vector2(200.0f, 250.0f), Color.Turquoise);
                                spriteBatch.DrawString(gamefont, "You're almost there! Ready for a challenge?", new Vector2(400.0f, 300.0f), Color.Thistle);
                                spriteBatch.DrawString(gamefont, "NEW PATH UNLOCKED!!", new Vector2(300.0f, 350.0f), Color.SteelBlue);
                                spriteBatch.DrawString(gamefont, "Class A Brawls --- CRUSHED!", new Vector2(250.0f, 400.0f), shiftingcolor);
                                spriteBatch.DrawString(gamefont, "$20,000 bonus!", new Vector2(700.0f, 400.0f), shiftingcolor);
                                break;
                            case 2:
                            spriteBatch.DrawString(gamefont, "Class --REAL-- Stopped!", new Vector2(250.0f, 300.0f), shiftingcolor);
                            spriteBatch.DrawString(gamefont, "You need the Final Weapon to continue!", new Vector2(300.0f, 370.0f), shiftingcolor);
                            spriteBatch.DrawString(gamefont, "Take the money and run!     $30,000 bonus!", new Vector2(350.0f, 440.0f), shiftingcolor);
                                break;

                        }
                    }
                    else
                    {
                        spriteBatch.DrawString(gamefont, "              Congratulations!!!!!!", new Vector2(420.0f, 200.0f), shiftingcolor);
                        spriteBatch.DrawString(gamefont, "             We believed in you all along!", new Vector2(400.0f, 250.0f), shiftingcolor);
                        spriteBatch.DrawString(gamefont, "               Thank you for playing!   See you real soon!", new Vector2(300.0f, 400.0f), shiftingcolor);
                    }

                    spriteBatch.End();
                }
                // Password screen: background, code buttons and entered code from their helpers,
                // then the generated code drawn twice at codedisplayX and codedisplay2X, each with
                // a black shadow 2 pixels up and left.
                if (codemenu)
                {
                    spriteBatch.Begin();
                    spriteBatch.Draw(codemenuimage, new Vector2(0.0f, 0.0f), Color.White);
                    //menu to display code
                    drawCodeButtons();
                    drawEnteredCode();
                    spriteBatch.DrawString(gamefont, codegeneratedisplay, new Vector2(codedisplayX - 2, 638.0f), Color.Black);
                    spriteBatch.DrawString(gamefont, codegeneratedisplay, new Vector2(codedisplayX, 640.0f), Color.White);
                    spriteBatch.DrawString(gamefont, codegeneratedisplay, new Vector2(codedisplay2X - 2, 638.0f), Color.Black);
                    spriteBatch.DrawString(gamefont, codegeneratedisplay, new Vector2(codedisplay2X, 640.0f), Color.White);
                    if (validcode)
                    {
                        //static overlay if code has been determined to be valid.
                        spriteBatch.Draw(staticimage5, new Vector2(0.0f, 0.0f), Color.Black);
                        spriteBatch.Draw(staticimage5, new Vector2(0.0f, 0.0f), Color.White);
                        // The shadow copy is drawn 4 pixels up and left of the coloured copy, and
                        // the line breaks and leading spaces inside the string do the centring, so
                        // changing the wording means re-aligning those spaces by hand.
                        spriteBatch.DrawString(gamefont4, "                                                       Code Appears Valid!\r\n   Pending you're not screwing with my awesome and rad code system,\r\nwould you like to change current values to those described within this code?\r\n\r\n                 (please note your current information WILL CHANGE)\r\n\r\n\r\n                                                  Continue? [Y/N]>",
                            new Vector2(76.0f, 196.0f), Color.Black);
                        spriteBatch.DrawString(gamefont4, "                                                       Code Appears Valid!\r\n   Pending you're not screwing with my awesome and rad code system,\r\nwould you like to change current values to those described within this code?\r\n\r\n                 (please note your current information WILL CHANGE)\r\n\r\n\r\n                                                  Continue? [Y/N]>",
                            new Vector2(80.0f, 200.0f), Color.GreenYellow); 
                        // The A and B button images sit left of the Yes and No labels; the labels
                        // again use a 2 pixel black shadow.
                        spriteBatch.Draw(abuttonimage, new Vector2(300.0f, 450.0f), Color.White);
                        spriteBatch.DrawString(gamefont4, "  >Yes", new Vector2(348.0f, 448.0f), Color.Black);
                        spriteBatch.DrawString(gamefont4, "  >Yes", new Vector2(350.0f, 450.0f), Color.Green);
                        spriteBatch.Draw(bbuttonimage, new Vector2(700.0f, 450.0f), Color.White);
                        spriteBatch.DrawString(gamefont4, "  >NNNNNN", new Vector2(748.0f, 448.0f), Color.Black);
                        spriteBatch.DrawString(gamefont4, "  >NNNNNN", new Vector2(750.0f, 450.0f), Color.Red);
                    }
                    // The invalid-code message is chosen in a fixed order: in trial mode a code
                    // carrying more than two weapons gets the weapon message first, then a code
                    // carrying more than 20000 cash gets the cash message, and every other case
                    // gets the generic message. A trial code with three weapons and 50000 cash,
                    // for example, shows only the weapon message.
                    if (codeinvalid)
                    {
                        if (Guide.IsTrialMode && tempweapons > 2)
                        {
                            spriteBatch.DrawString(gamefont4, "You want that Spiked Bat?! You gotta BUY that Spiked Bat!", new Vector2(198.0f, 398.0f), Color.Black);
                            spriteBatch.DrawString(gamefont4, "You want that Spiked Bat?! You gotta BUY that Spiked Bat!", new Vector2(200.0f, 400.0f), shiftingcolor);
                            spriteBatch.DrawString(gamefont4, "Shell out some cash in the Marketplace, and try again CHUM!", new Vector2(198.0f, 448.0f), Color.Black);
                            spriteBatch.DrawString(gamefont4, "Shell out some cash in the Marketplace, and try again CHUM!", new Vector2(200.0f, 450.0f), shiftingcolor);
                        }
                        else if (Guide.IsTrialMode && tempplayercash > 20000)
                        {
                            spriteBatch.DrawString(gamefont4, "This code has TOO MUCH CASH for the Trial version!", new Vector2(198.0f, 398.0f), Color.Black);
                            spriteBatch.DrawString(gamefont4, "This code has TOO MUCH CASH for the Trial version!", new Vector2(200.0f, 400.0f), shiftingcolor);
                            spriteBatch.DrawString(gamefont4, "Got that much money lying around? Buy my game, son!", new Vector2(198.0f, 448.0f), Color.Black);
                            spriteBatch.DrawString(gamefont4, "Got that much money lying around? Buy my game, son!", new Vector2(200.0f, 450.0f), shiftingcolor);
                        }
                        else
                        {
                            spriteBatch.DrawString(gamefont4, "NOT WITHIN VALID PARAMETERS!", new Vector2(198.0f, 398.0f), Color.Black);
                            spriteBatch.DrawString(gamefont4, "NOT WITHIN VALID PARAMETERS!", new Vector2(200.0f, 400.0f), shiftingcolor);
                            spriteBatch.DrawString(gamefont4, "STOP JANKING WITH MY CODE!", new Vector2(198.0f, 448.0f), Color.Black);
                            spriteBatch.DrawString(gamefont4, "STOP JANKING WITH MY CODE!", new Vector2(200.0f, 450.0f), shiftingcolor);
                        }
                    }
                    spriteBatch.End();
                }

                // Equip menu: six weapon slots in a row at x = 200 + 150 * i for i from 0 to 5,
                // with the screen and shop frame images shifted down 150 pixels.
                if (equipmenu)
                {
                    spriteBatch.Begin();
                    spriteBatch.Draw(equipmenuscreenimage, new Vector2(0.0f, 150.0f), Color.White);
                    spriteBatch.Draw(shopmenuimage, new Vector2(0.0f, 150.0f), Color.White);
                    for (int i = 0; i < 6; i++)
                    {
                        if (equipmenuchoice == i)
                        {
                            // The selected slot first gets a green button 10 pixels larger, placed
                            // 5 pixels up and left of the normal one, so it shows as a green
                            // border around that slot.
                            spriteBatch.Draw(codemenubuttonimage, new Rectangle(195 + i * 150, 45, codemenubuttonimage.Width + 10, codemenubuttonimage.Height + 10), Color.Green);
                        }
                        // The equipped slot is tinted goldenrod; all other slots are drawn white
                        // over any green border.
                        if (playerequippedweapon == i)
                        {
                            spriteBatch.Draw(codemenubuttonimage, new Vector2(200 + i * 150, 50.0f), Color.Goldenrod);
                        }
                        else
                        {
                            spriteBatch.Draw(codemenubuttonimage, new Vector2(200 + i * 150, 50.0f), Color.White);
                        }
                        // The notice that the weapon is already equipped appears only when the
                        // cursor rests on the equipped slot.
                        if (playerequippedweapon == i && equipmenuchoice == i)
                        {
                            spriteBatch.Draw(equippedalreadyimage, new Vector2(500.0f, 350.0f), Color.White);
                        }
                        // Slot labels are 1-based: slot i shows i + 1 at x = 200 + 150 * i + 35,
                        // so slot 2 shows "3" at x 535. Red for the selected slot takes priority
                        // over yellow for the equipped one.
                        if (equipmenuchoice == i)
                        {
                            spriteBatch.DrawString(gamefont, (i + 1).ToString(), new Vector2(200 + i * 150 + 35, 65.0f), Color.Red);
                        }
                        else if (playerequippedweapon == i)
                        {
                            spriteBatch.DrawString(gamefont, (i + 1).ToString(), new Vector2(200 + i * 150 + 35, 65.0f), Color.Yellow);
                        }
                        else
                        {
                            spriteBatch.DrawString(gamefont, (i + 1).ToString(), new Vector2(200 + i * 150 + 35, 65.0f), Color.Gray);
                        }

                    }

                    spriteBatch.End();
                }

                // Fight screen, used while the round is starting, in play, or showing a win or
                // loss. Background extras come first, then the face, weapon, overlays, special
                // meters, enemy attack cues, life bar and result panels, in that layering order.
                if (gameloop || gamestart || winround || loseround)
                {
                    spriteBatch.Begin();
                    if (bossfight)
                    {
                        drawStars();
                    }
                    // Stage 7 adds clouds, stage 8 stars plus the earth image, stage 9 stars only;
                    // other stages add nothing here.
                    switch (currentstage)
                    {
                        case 7:
                            spriteBatch.Draw(cloudsimage, new Vector2(0.0f, 0.0f), Color.White);
                            break;
                        case 8:
                            drawStars();
                            spriteBatch.Draw(planetearthimage, new Vector2(0.0f, 0.0f), Color.White);
                            break;
                        case 9:
                            drawStars();
                            break;
                    }


                    if (armanimationframe == -1)
                    {
                        // The stage colour clear happens only in the idle frame, after the
                        // background sprites above were queued; with the default Begin those
                        // sprites are still submitted at End and appear over the stage colour.
                        GraphicsDevice.Clear(stagecolor);

                        // The face is picked by damage tier: below brutaldamagerank1 the undamaged
                        // face (with a winking eye while wink is set), then up to
                        // brutaldamagerank2, then up to brutaldamagerank3, then anything beyond.
                        // With hypothetical ranks of 100, 200 and 300 and damage of 150, the
                        // second tier is drawn. Each branch also stores its face, mouth and nose
                        // images in the punched-image fields so the punch frame below shows the
                        // face at the same tier.
                        if (brutaldamage < brutaldamagerank1 && wink == false)
                        {
                            brutalfacepunchedimage = brutalfaceimage;
                            brutalmouthpunchedimage = brutalmouthimage;
                            brutalnosepunchedimage = brutalnoseimage;
                            spriteBatch.Draw(brutalfaceimage, brutalfacelocation, Color.White);
                            spriteBatch.Draw(brutaleyeimage, brutaleyelocation, enemyeyecolor);
                            spriteBatch.Draw(brutalnoseimage, brutalnoselocation, Color.White);
                            spriteBatch.Draw(brutalmouthimage, brutalmouthlocation, Color.White);
                        }
                        else if (brutaldamage < brutaldamagerank1 && wink == true)
                        {
                            brutalfacepunchedimage = brutalfaceimage;
                            brutalmouthpunchedimage = brutalmouthimage;
                            brutalnosepunchedimage = brutalnoseimage;
                            spriteBatch.Draw(brutalfaceimage, brutalfacelocation, Color.White);
                            spriteBatch.Draw(brutaleyewinkimage, brutaleyelocation, enemyeyecolor);
                            spriteBatch.Draw(brutalnoseimage, brutalnoselocation, Color.White);
                            spriteBatch.Draw(brutalmouthimage, brutalmouthlocation, Color.White);
                        }
                        else if (brutaldamage > brutaldamagerank1 - 1 && brutaldamage < brutaldamagerank2)
                        {
                            brutalfacepunchedimage = brutalface2image;
                            brutalmouthpunchedimage = brutalmouth2image;
                            brutalnosepunchedimage = brutalnose2image;
                            spriteBatch.Draw(brutalface2image, brutalfacelocation, Color.White);
                            spriteBatch.Draw(brutaleye2image, brutaleyelocation, enemyeyecolor);
                            spriteBatch.Draw(brutalnose2image, brutalnoselocation, Color.White);
                            spriteBatch.Draw(brutalmouth2image, brutalmouthlocation, Color.White);
                            spriteBatch.Draw(hitthatfacelogoimage, hitthatfacelogolocation, Color.White);
                        }
                        else if (brutaldamage > brutaldamagerank2 - 1 && brutaldamage < brutaldamagerank3)
                        {
                            brutalfacepunchedimage = brutalface3image;
                            brutalmouthpunchedimage = brutalmouth3image;
                            brutalnosepunchedimage = brutalnose3image;
                            spriteBatch.Draw(brutalface3image, brutalfacelocation, Color.White);
                            spriteBatch.Draw(brutaleye3image, brutaleyelocation, enemyeyecolor);
                            spriteBatch.Draw(brutalnose3image, brutalnoselocation, Color.White);
                            spriteBatch.Draw(brutalmouth3image, brutalmouthlocation, Color.White);
                            spriteBatch.Draw(hitthatfacelogo2image, hitthatfacelogolocation, Color.White);
                        }
                        else if (brutaldamage > brutaldamagerank3 - 1)
                        {
                            brutalfacepunchedimage = brutalface4image;
                            brutalmouthpunchedimage = brutalmouth4image;
                            brutalnosepunchedimage = brutalnose4image;
                            spriteBatch.Draw(brutalface4image, brutalfacelocation, Color.White);
                            spriteBatch.Draw(brutaleye4image, brutaleyelocation, enemyeyecolor);
                            spriteBatch.Draw(brutalnose4image, brutalnoselocation, Color.White);
                            spriteBatch.Draw(brutalmouth4image, brutalmouthlocation, Color.White);
                            spriteBatch.Draw(hitthatfacelogo3image, hitthatfacelogolocation, Color.White);
                        }
                    
                    }

                    // The punch frame draws the punched-image fields cached above, so it shows
                    // whichever tier was last drawn in an idle frame, plus the separate punched
                    // eye and the second weapon pose.
                    switch (armanimationframe)
                    {
                        case -1:
                            spriteBatch.Draw(levelweaponimage1, brutalarmlocation, Color.White);
                            break;
                        case 1:
                            spriteBatch.Draw(brutalfacepunchedimage, brutalfacelocation, Color.White);
                            spriteBatch.Draw(brutaleyepunchedimage, brutaleyelocation, enemyeyecolor);
                            spriteBatch.Draw(brutalnosepunchedimage, brutalnoselocation, Color.White);
                            spriteBatch.Draw(brutalmouthpunchedimage, brutalmouthlocation, Color.White);
                            spriteBatch.Draw(levelweaponimage2, brutalarmlocation2, Color.White);
                            // The red flash is skipped in the boss fight, leaving its starfield
                            // background in place during the punch.
                            if (!bossfight) { GraphicsDevice.Clear(Color.Red); }
                            break;
                    }

                    if (Guide.IsTrialMode)
                    {
                        // In trial mode stages 1 and 10 use the first censor image and every other
                        // stage uses the second, placed over the eye area.
                        if (currentstage == 1 || currentstage == 10)
                        {
                            spriteBatch.Draw(face1censoredimage, brutaleyelocation, Color.White);
                        }
                        else
                        {
                            spriteBatch.Draw(face2censoredimage, brutaleyelocation, Color.White);
                        }
                    }
                    // The punch sound graphic is tied to the same frame value as the punched face,
                    // so it shows exactly while armanimationframe is 1.
                    if (armanimationframe == 1)
                    {
                        spriteBatch.Draw(punchnoiseimage, new Vector2(300.0f, 500.0f), Color.White);
                    }
                    if (readyflag)
                    {
                        spriteBatch.Draw(readyvoiceimage, new Vector2(500.0f, 300.0f), Color.White);
                    }

                    // Each special meter reads CHARGING in red while its timer is below 150 and
                    // READY in green from 150 on, with the left-trigger meter at x 150 and the
                    // right-trigger meter at x 750.
                    if (specialmeter1)
                    {
                        if (specialtimer1 < 150)
                        {
                            spriteBatch.DrawString(gamefont, "(LT) Special : CHARGING", new Vector2(148.0f, 598.0f), Color.Black);
                            spriteBatch.DrawString(gamefont, "(LT) Special : CHARGING", new Vector2(150.0f, 600.0f), Color.Red);

                        }
                        else
                        {
                            spriteBatch.DrawString(gamefont, "(LT) Special : READY", new Vector2(148.0f, 598.0f), Color.Black);
                            spriteBatch.DrawString(gamefont, "(LT) Special : READY", new Vector2(150.0f, 600.0f), Color.Green);
                        }
                    }
                    if (specialmeter2)
                    {
                        if (specialtimer2 < 150)
                        {
                            spriteBatch.DrawString(gamefont, "(RT) Special : CHARGING", new Vector2(748.0f, 598.0f), Color.Black);
                            spriteBatch.DrawString(gamefont, "(RT) Special : CHARGING", new Vector2(750.0f, 600.0f), Color.Red);

                        }
                        else
                        {
                            spriteBatch.DrawString(gamefont, "(RT) Special : READY", new Vector2(748.0f, 598.0f), Color.Black);
                            spriteBatch.DrawString(gamefont, "(RT) Special : READY", new Vector2(750.0f, 600.0f), Color.Green);
                        }
                    }

                    // While the enemy attacks, the cue either reads Blocked! in green or
                    // Attacking... in red with the button to block. An enemyattackdirection of 4
                    // asks for the left bumper; any other value asks for the right bumper.
                    if (enemyattacking)
                    {
                        if (blocked)
                        {
                            spriteBatch.DrawString(gamefont, "Blocked!", new Vector2(enemyattackdisplaylocationX - 2, 98.0f), Color.Black);
                            spriteBatch.DrawString(gamefont, "Blocked!", new Vector2(enemyattackdisplaylocationX, 100.0f), Color.Green);
                        }
                        else
                        {
                            spriteBatch.DrawString(gamefont, "Attacking...", new Vector2(enemyattackdisplaylocationX - 2, 98.0f), Color.Black);
                            spriteBatch.DrawString(gamefont, "Attacking...", new Vector2(enemyattackdisplaylocationX, 100.0f), Color.Red);
                            if (enemyattackdirection == 4)
                            {
                                spriteBatch.DrawString(gamefont, "[LB]", new Vector2(enemyattackdisplaylocationX + 10 - 2, 128.0f), Color.Black);
                                spriteBatch.DrawString(gamefont, "[LB]", new Vector2(enemyattackdisplaylocationX + 10, 130.0f), Color.Red);
                            }
                            else
                            {
                                spriteBatch.DrawString(gamefont, "[RB]", new Vector2(enemyattackdisplaylocationX + 10 - 2, 128.0f), Color.Black);
                                spriteBatch.DrawString(gamefont, "[RB]", new Vector2(enemyattackdisplaylocationX + 10, 130.0f), Color.Red);
                            }
                        }
                    }
                    // The two Locked! labels and the kick prompt are independent flags, so both
                    // fists and the kick prompt can be shown together.
                    if (enemylockedleftfist)
                    {
                        spriteBatch.DrawString(gamefont, "Locked!", new Vector2(198.0f, 98.0f), Color.Black);
                        spriteBatch.DrawString(gamefont, "Locked!", new Vector2(200.0f, 100.0f), Color.Yellow);
                    }
                    if (enemylockedrightfist)
                    {
                        spriteBatch.DrawString(gamefont, "Locked!", new Vector2(798.0f, 98.0f), Color.Black);
                        spriteBatch.DrawString(gamefont, "Locked!", new Vector2(800.0f, 100.0f), Color.Yellow);

                    }
                    if (enemylocked)
                    {
                        spriteBatch.DrawString(gamefont, "Now Kick this fool!!", new Vector2(498.0f, 98.0f), Color.Black);
                        spriteBatch.DrawString(gamefont, "Now Kick this fool!!", new Vector2(500.0f, 100.0f), Color.Yellow);

                    }
                    // The kick legs are placed 150 pixels below the enemy eye, so they follow the
                    // face vertically, while their x comes from the attack position fields; the
                    // right leg is shifted 70 pixels left of its field.
                    if (playerleftattackunleashed)
                    {
                        spriteBatch.Draw(brutalleg1, new Vector2(playerleftattackX, brutaleyelocation.Y + 150.0f), Color.White);
                    }
                    if (playerrightattackunleashed)
                    {
                        spriteBatch.Draw(brutalleg2, new Vector2(playerrightattackX - 70, brutaleyelocation.Y + 150.0f), Color.White);
                    }

                    // The life bar has twelve segments, i from 1 to 12 at x = 460 + 30 * (i - 1),
                    // so from 460 to 790. Segment i turns red once i * brutalfactor is below
                    // brutaldamage. With brutalfactor 10 and damage 35, segments 1 to 3 are red
                    // and 4 to 12 light blue.
                    for (int i = 1; i < 13; i++)
                    {
                        if ((i * brutalfactor) < brutaldamage)
                        {
                            spriteBatch.Draw(lifebarimage, new Vector2(460 + (30 * (i - 1)), 150.0f), Color.Red);
                        }
                        else
                        {
                            spriteBatch.Draw(lifebarimage, new Vector2(460 + (30 * (i - 1)), 150.0f), Color.LightBlue);
                        }
                    }
                    if (windisplay)
                    {
                        spriteBatch.Draw(abuttonimage, new Vector2(540.0f, 510.0f), Color.White);
                        spriteBatch.DrawString(gamefont, "Next Match", new Vector2(628.0f, 508.0f), Color.Black);
                        spriteBatch.DrawString(gamefont, "Next Match", new Vector2(630.0f, 510.0f), Color.LightGreen);
                        spriteBatch.DrawString(gamefont, "YOU WIN!", new Vector2(598.0f, 258.0f), Color.Black);
                        spriteBatch.DrawString(gamefont, "YOU WIN!", new Vector2(600.0f, 260.0f), Color.Yellow);
                        // The time bonus count is 60 minus totaltimespent divided by 60; for whole
                        // numbers a totaltimespent of 1800 gives 60 - 30 = 30. The exciting bonus
                        // is 100 per exciting move.
                        int achievetime = 60 - (totaltimespent / 60);
                        int achieveexciting = 100 * totalexciting;
                        // These breakdown figures, and damage shown as totaldamage divided by 10,
                        // are worked out here only for the text; the total line shows the
                        // totalearnings field as it stands.
                        spriteBatch.DrawString(gamefont, "(From His) Purse : $" + fightpurse.ToString() + "\r\nTime Bonus : $10 x " + achievetime.ToString() + "\r\nExciting Bonus: $" + achieveexciting.ToString() + "\r\n \r\n Total Damage: $" + (totaldamage / 10).ToString() + "\r\n\r\nTotal Earnings : $" + totalearnings.ToString(),
                            new Vector2(508.0f, 298.0f), Color.Black);
                        spriteBatch.DrawString(gamefont, "(From His) Purse : $" + fightpurse.ToString() + "\r\nTime Bonus : $10 x " + achievetime.ToString() + "\r\nExciting Bonus: $" + achieveexciting.ToString() + "\r\n \r\n Total Damage: $" + (totaldamage / 10).ToString() + "\r\n\r\nTotal Earnings : $" + totalearnings.ToString(),
                            new Vector2(510.0f, 300.0f), Color.White);


                    }

                    // Loss panel: retry and menu buttons, the loss summary, and stage-specific
                    // hints for the boss fight and for stage 1.
                    if (losedisplay)
                    {
                        spriteBatch.Draw(abuttonimage, new Vector2(500.0f, 510.0f), Color.White);
                        spriteBatch.DrawString(gamefont, "Try Again", new Vector2(548.0f, 508.0f), Color.Black);
                        spriteBatch.DrawString(gamefont, "Try Again", new Vector2(550.0f, 510.0f), Color.LightGreen);
                        spriteBatch.Draw(bbuttonimage, new Vector2(700.0f, 510.0f), Color.White);
                        spriteBatch.DrawString(gamefont, "Back to Menu", new Vector2(748.0f, 508.0f), Color.Black);
                        spriteBatch.DrawString(gamefont, "Back to Menu", new Vector2(750.0f, 510.0f), Color.Red);
                        spriteBatch.DrawString(gamefont, "YOU LOSE", new Vector2(598.0f, 258.0f), Color.Black);
                        spriteBatch.DrawString(gamefont, "YOU LOSE", new Vector2(600.0f, 260.0f), Color.Purple);
                        if (bossfight)
                        {
                            // shiftColor is called from here so the hint text's colour advances
                            // each frame while the loss panel is up; it is called once per hint
                            // shown, so with both hints it advances twice in a frame.
                            shiftColor();
                            spriteBatch.DrawString(gamefont, "Hold the sword and lock his head. Then wail on him when he's stopped!", new Vector2(180.0f, 460.0f), shiftingcolor);
                        }
                        if (currentstage == 1)
                        {
                            shiftColor();
                            spriteBatch.DrawString(gamefont, "As soon as the round begins, MASH THAT A BUTTON! MASH, MAN... MASH your HEART out!", new Vector2(90.0f, 460.0f), shiftingcolor);


                        }
                        // The loss summary shows the loser purse, no time bonus, the same exciting
                        // and damage figures as the win panel, and the totalearnings field.
                        int achieveexciting = 100 * totalexciting;
                        spriteBatch.DrawString(gamefont, "Loser Purse : $" + loserpurse.ToString() + "\r\nTime Bonus : NONE\r\nExciting Moves: $" + achieveexciting.ToString() + "\r\n \r\n Total Damage: $" + (totaldamage / 10).ToString() + "\r\n\r\nTotal Earnings : $" + totalearnings.ToString(),
                            new Vector2(548.0f, 298.0f), Color.Black);
                        spriteBatch.DrawString(gamefont, "Loser Purse : $" + loserpurse.ToString() + "\r\nTime Bonus : NONE\r\nExciting Moves: $" + achieveexciting.ToString() + "\r\n \r\n Total Damage: $" + (totaldamage / 10).ToString() + "\r\n\r\nTotal Earnings : $" + totalearnings.ToString(),
                            new Vector2(550.0f, 300.0f), Color.White);
                    }

                    // The pause label is drawn last in the fight batch, so it sits over every
                    // other fight element.
                    if (gamepaused)
                    {
                        spriteBatch.DrawString(gamefont, "PAUSED!", new Vector2(600.0f, 300.0f), shiftingcolor);
                    }
                    spriteBatch.End();
                }

                // The unlock and achievement toasts sit at y 600 with no clear, over whatever
                // screen is active; their x fields let them slide in and out horizontally.
                if (unlockdisplay)
                {
                    spriteBatch.Begin();
                    spriteBatch.DrawString(gamefont, "New  item(s) unlocked", new Vector2(unlockdisplayX - 2, 598.0f), Color.Black);
                    spriteBatch.DrawString(gamefont, "New  item(s) unlocked", new Vector2(unlockdisplayX, 600.0f), Color.DarkGoldenrod);
                    spriteBatch.End();
                }
                if (achieveabledisplay)
                {
                    spriteBatch.Begin();
                    spriteBatch.DrawString(gamefont, "New achieveable achieved!", new Vector2(achieveabledisplayX - 2, 598.0f), Color.Black);
                    spriteBatch.DrawString(gamefont, "New achieveable achieved!", new Vector2(achieveabledisplayX, 600.0f), Color.GreenYellow);
                    spriteBatch.End();
                }
                // The confirmation dialogs come after every screen block and have no clear, so
                // they appear as overlays on top of the current screen.
                if (askformenu)
                {

                    spriteBatch.Begin();
                    spriteBatch.DrawString(gamefont4, "        Exit to Menu? Are you Sure?!", new Vector2(418.0f, 398.0f), Color.Black);
                    spriteBatch.DrawString(gamefont4, "        Exit to Menu? Are you Sure?!", new Vector2(420.0f, 400.0f), shiftingcolor);
                    spriteBatch.Draw(abuttonimage, new Vector2(500.0f, 460.0f), Color.White);
                    spriteBatch.DrawString(gamefont4, "Yep", new Vector2(548.0f, 458.0f), Color.Black);
                    spriteBatch.DrawString(gamefont4, "Yep", new Vector2(550.0f, 460.0f), Color.LightGreen);
                    spriteBatch.Draw(bbuttonimage, new Vector2(700.0f, 460.0f), Color.White);
                    spriteBatch.DrawString(gamefont4, "Hell no!", new Vector2(748.0f, 458.0f), Color.Black);
                    spriteBatch.DrawString(gamefont4, "Hell no!", new Vector2(750.0f, 460.0f), Color.Red);
                    spriteBatch.End();
                }
                if (askforexit)
                {

                    spriteBatch.Begin();
                    spriteBatch.DrawString(gamefont4, "Exit to Dashboard? Are you Serious?!", new Vector2(398.0f, 398.0f), Color.Black);
                    spriteBatch.DrawString(gamefont4, "Exit to Dashboard? Are you Serious?!", new Vector2(400.0f, 400.0f), shiftingcolor);
                    spriteBatch.Draw(abuttonimage, new Vector2(300.0f, 460.0f), Color.White);
                    spriteBatch.DrawString(gamefont4, "Get me outta here!", new Vector2(348.0f, 458.0f), Color.Black);
                    spriteBatch.DrawString(gamefont4, "Get me outta here!", new Vector2(350.0f, 460.0f), Color.LightGreen);
                    spriteBatch.Draw(bbuttonimage, new Vector2(700.0f, 460.0f), Color.White);
                    spriteBatch.DrawString(gamefont4, "IT'S A MISTAKE, I SWEAR!", new Vector2(748.0f, 458.0f), Color.Black);
                    spriteBatch.DrawString(gamefont4, "IT'S A MISTAKE, I SWEAR!", new Vector2(750.0f, 460.0f), Color.Red);
                    spriteBatch.End();

                }

                // Lets the base Game class finish the frame after all of this class's drawing.
                base.Draw(gameTime);
                }
    }
}
