/*
 * Resets the wave settings so they scale with the wave number and returns the game to its ready
 * screen. It also cycles a random scrolling colour, one RGB channel at a time, driven by a counter
 * and a randomly chosen threshold.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using System.Media;

namespace punchTHATface
{
    /// <summary>
    /// This is the main type for your game.
    /// </summary>
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        public void resetWave()
        {
            eggameon = false;
            egreadyscreen = true;
            // Each wave makes the enemy faster: wave 1 gives a shift of 15, a fire frequency of
            // 100 and a shot speed of 5, while wave 3 gives 13, 80 and 9.
            egstartingshiftspeed = 16 - egwavenumber;
            egenemyfirefrequency = 100 - ((egwavenumber - 1) * 10);
            egenemyshift = egstartingshiftspeed;
            egenemykillnumber = 5;
            egenemykillcounter = 0;
            egenemyshotspeed = 5 + (2 * (egwavenumber - 1));
            egenemyspecialspawncounter = 0;
            egplayershieldpower = 100;
            egplayershieldcrushed = false;
            backgroundcolor = Color.Black;
        }

        public void scrollColor5Cycle()
        {
            scrollcolor5counter++;

            // The counter must exceed the threshold, so each phase lasts threshold + 1 calls, and
            // Next(0, 250) keeps the threshold between 0 and 249.
            if (scrollcolor5counter > scrollcolor5random)
            {
                // The active channel cycles 1, 2, 3, then back to 1, and only the channel being
                // entered gets a new random value (G at 2, B at 3, R at 1).
                if (scrollcolor5activecolor < 3)
                {
                    scrollcolor5activecolor += 1;
                    if (scrollcolor5activecolor == 2)
                    {
                        scrollcolor5G = scrollcolor5randomgen.Next(000, 250);
                    }
                    if (scrollcolor5activecolor == 3)
                    {
                        scrollcolor5B = scrollcolor5randomgen.Next(000, 250);
                    }
                }
                else
                {
                    scrollcolor5activecolor = 1;
                    scrollcolor5R = scrollcolor5randomgen.Next(000, 250);
                }
                scrollcolor5counter = 0;
                scrollcolor5random = scrollcolor5randomgen.Next(000, 250);
            }
            // The colour is rebuilt on every call, even when no channel changed.
            scrollingcolor5 = new Color(scrollcolor5R, scrollcolor5G, scrollcolor5B);
        }
    }
}
