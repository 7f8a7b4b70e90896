// Stand-in for XNA 4.0's Microsoft.Xna.Framework.GamerServices (the Xbox LIVE guide, which cannot be had here).
// Only what the game calls: the component it adds, and the guide's trial answer and visibility.
using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("punchTHATface.Tests")]

namespace Microsoft.Xna.Framework.GamerServices
{
    public class GamerServicesComponent : GameComponent
    {
        public GamerServicesComponent(Game game) : base(game)
        {
        }
    }

    public static class Guide
    {
        // This is the trial; only a test's own call may make it the full version.
        public static bool IsTrialMode { get; internal set; } = true;

        // No guide overlay is ever shown.
        public static bool IsVisible => false;
    }
}
