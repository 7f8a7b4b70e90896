using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace punchTHATface
{
    public partial class Game1 : Game
    {
        protected override void UnloadContent()
        {
        }
    }
}
