/*
 * Models one enemy: its position, a state code in type, a hitbox and five textures, the last four
 * being death animation frames. Update refreshes the hitbox from the current position and picture
 * size, then acts on type: 3 steps through the death frames and ends at type 4, and 12 moves the
 * enemy down 5 pixels per call. Draw renders the current picture at the position.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Graphics;
using System.Media;

namespace punchTHATface
{
    class Enemies
    {
        public Texture2D picture, picture2, picture3, picture4, picture5;
        /// <summary>
        /// deathtimer counts Update calls made while type is 3 and picks which death frame is
        /// shown.
        /// </summary>
        public int tickcounter, locationX, locationY, type, deathtimer;
        public bool spawnenemy;
        public Rectangle hitbox = new Rectangle(0, 0, 15, 15);


        public Enemies(Texture2D texture1, Texture2D texture2, Texture2D texture3, Texture2D texture4, Texture2D texture5)
        {
            picture = texture1;
            picture2 = texture2;
            picture3 = texture3;
            picture4 = texture4;
            picture5 = texture5;
            tickcounter = 0;
            spawnenemy = false;
        }


        public void Update()
        {
            // The hitbox is rebuilt before the texture swap below, so on a frame change it uses
            // the size of the previous picture.
            hitbox = new Rectangle(locationX, locationY, picture.Width, picture.Height);

            if (type == 3)
            {
                // The timer is incremented before the checks, so calls 1–2 show picture2, 3–5
                // picture3, 6–7 picture4 and 8–10 picture5, and the 11th call sets type 4, which
                // ends the animation.
                deathtimer++;
                if (deathtimer < 3)
                {
                    this.picture = this.picture2;
                }
                else if(deathtimer < 6)
                {
                    this.picture = this.picture3;
                }
                else if (deathtimer < 8)
                {
                    this.picture = this.picture4;
                }
                else if (deathtimer < 11)
                {
                    this.picture = this.picture5;
                }
                else
                {
                    type = 4;
                }
            }

            if (type == 12)
            {
                locationY += 5;
            }

        }

        public void Draw(SpriteBatch sbatch)
        {
            sbatch.Draw(picture, new Vector2(locationX, locationY), Color.White);
        }

    }
}
