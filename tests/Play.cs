using System;
using System.Collections.Generic;
using System.Reflection;
using Microsoft.Xna.Framework;
using punchTHATface;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Runs the real game (its own loop, Run()) with the stand-in controller pressing a script, step by step, frame by frame.
sealed class Play : GameComponent
{
    readonly Queue<Func<bool>> steps = new Queue<Func<bool>>();
    public int Frames;
    public bool TimedOut;
    public int Limit = 20000;

    Play(Game1 game) : base(game) { }

    // a game that ran is kept: disposing or finalizing one breaks the next in the same process
    static readonly List<Game1> ran = new List<Game1>();

    public static Play Start()
    {
        var game = new Game1();
        ran.Add(game);
        VirtualPad.Attach();
        foreach (string button in "A B X Y Start Back LB RB Up Down Left Right LT RT".Split(' ')) VirtualPad.Set(button, false);
        game.IsFixedTimeStep = false;
        var play = new Play(game);
        game.Components.Add(play);
        return play;
    }

    public T Get<T>(string field) => (T)typeof(Game1).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Game);

    public Play Until(Func<bool> condition) { steps.Enqueue(condition); return this; }
    public Play Until(string flag) => Until(() => Get<bool>(flag));
    public Play Do(Action action) => Until(() => { action(); return true; });
    public Play Wait(int frames) { int n = 0; return Until(() => ++n >= frames); }
    public Play Hold(string button) => Do(() => VirtualPad.Set(button, true));
    public Play Release(string button) => Do(() => VirtualPad.Set(button, false));
    // down for one frame of the game, then up for one
    public Play Press(params string[] buttons)
    {
        foreach (string button in buttons) Hold(button).Release(button).Wait(1);
        return this;
    }

    // from the start of the program to the main menu, as a player gets there
    public Play ToMainMenu() => Until("askforstart").Press("A").Until("mainmenu");

    public override void Update(GameTime gameTime)
    {
        Frames++;
        if (steps.Count > 0 && steps.Peek()()) steps.Dequeue();
        if (steps.Count == 0 || Frames > Limit)
        {
            TimedOut = steps.Count > 0;
            Game.Exit();
            return;
        }
    }

    // gameEnds: the game ends itself while the script's last step waits for ever
    public void Run(bool gameEnds = false)
    {
        if (gameEnds) Until(() => false);
        Game.Run();
        Assert.False(TimedOut, $"the script stopped at a step after {Frames} frames; {steps.Count} steps left");
        Assert.Equal(gameEnds ? 1 : 0, steps.Count);
    }
}
