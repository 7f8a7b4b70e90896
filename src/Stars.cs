/*
 * Moves a sprite star in one of four directions each update, only while type is 1. When it leaves
 * the horizontal bounds, it respawns at the right edge with a new row and speed from its own
 * seeded generator. Draw scales it by size.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Graphics;
using System.Media;

namespace punchTHATface
{
    class Stars
    {
        public Texture2D picture;
        public int tickcounter, locationX, locationY, speed, direction, type, size, startlocationX, startlocationY;
        public bool spawnenemy;
        private System.Random rndnumber;


        public Stars(Texture2D texture, int randomseed)
        {
            picture = texture;
            tickcounter = 0;
            spawnenemy = false;
            // Direction 5 matches no case in Update, so a new star stays still until direction is
            // set to 2, 4, 6 or 8.
            direction = 5;
            type = 1;
            rndnumber = new System.Random(randomseed);
        }

        public void Update()
        {
            if (type == 1)
            {
                switch (direction)
                {
                    case 2: locationY -= speed;
                        break;
                    case 4: locationX -= speed;
                        break;
                    case 6: locationX += speed;
                        break;
                    case 8:locationY += speed;
                        break;
                }
                if (locationX < -5 || locationX > 1285)
                {
                    // After X leaves the range -5 to 1285, the star restarts at X 1282 with a
                    // random Y from 1 to 719 and a random speed from 5 to 11.
                    locationX = 1282; 
                    locationY = rndnumber.Next(1, 720);
                    speed = rndnumber.Next(5, 12);
                }

                if (locationY < -5 || locationY > 725)
                {
                    // Leaving vertically only restores Y to startlocationY, and X keeps its
                    // current value.
                    locationY = startlocationY; 
                }
            }

        }

        public void Draw(SpriteBatch sbatch)
        {
            sbatch.Draw(picture, new Vector2(locationX, locationY), null, Color.White, 0f, new Vector2(0, 0), size, SpriteEffects.None, 1f);
        }
    }
}
