/*
 * Checks the program from launch to the main menu: the intro, the title, the exit question and the
 * menu cursor, all through Play's frame-by-frame steps.
 */
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Media;
using Xunit;

// Jobs 1 to 4: the intro and title, choosing the controller, leaving the program, the main menu.
public class StartTests
{
    [Fact]
    public void IntroLeadsToTheTitleScreen()
    {
        var play = Play.Start();
        int introframes = 0;
        // Stores the frame count on each frame until the title appears, so introframes is the
        // frame it showed on.
        play.Until(() => { introframes = play.Frames; return play.Get<bool>("titlescreen"); }).Run();
        Assert.False(play.Get<bool>("intromode"));
        Assert.True(introframes > 900);
        Assert.NotNull(play.Get<SpriteFont>("gamefont7"));
    }

    [Fact]
    public void AAtTheTitleOpensTheMainMenuWithItsMusic()
    {
        var play = Play.Start();
        play.Until("titlescreen").Press("A").Do(() => Assert.False(play.Get<bool>("mainmenu")))
            .ToMainMenu().Run();
        Assert.False(play.Get<bool>("titlescreen"));
        Assert.Equal(1, play.Get<int>("currentcontrolpad"));
        Assert.Equal(MediaState.Playing, MediaPlayer.State);
    }

    [Fact]
    public void BackAtTheTitleAsksAndBCancelsThenBackEndsTheProgram()
    {
        var play = Play.Start();
        // Holding Back on the exit question makes the game exit by itself, so Run expects its
        // endless last step to be left.
        play.Until("askforstart").Press("Back").Do(() => Assert.True(play.Get<bool>("askforexit")))
            .Press("B").Do(() => Assert.False(play.Get<bool>("askforexit")))
            .Press("Back").Do(() => Assert.True(play.Get<bool>("askforexit")))
            .Hold("Back").Run(gameEnds: true);
    }

    [Fact]
    public void DPadMovesOverBothRowsAndAOpensTheChoiceBReturnsToTheTitle()
    {
        var play = Play.Start();
        int Choice() => play.Get<int>("currentmenuchoice");
        // From choice 1, Right stops at 3, Down from 3 gives 5, Left stops at 4, and Up from 4
        // gives 1.
        play.ToMainMenu()
            .Press("Right", "Right", "Right").Do(() => Assert.Equal(3, Choice()))
            .Press("Down").Do(() => Assert.Equal(5, Choice()))
            .Press("Left", "Left").Do(() => Assert.Equal(4, Choice()))
            .Press("Up").Do(() => Assert.Equal(1, Choice()))
            .Press("Right", "A").Do(() => Assert.True(play.Get<bool>("shopmenu")))
            .Press("B").Until("mainmenu").Press("B").Until("titlescreen").Run();
        Assert.False(play.Get<bool>("mainmenu"));
    }
}
