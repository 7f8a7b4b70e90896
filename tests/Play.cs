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
    /// <summary>
    /// Each step is called once per frame until it returns true, and then the next step starts on
    /// the following frame.
    /// </summary>
    readonly Queue<Func<bool>> steps = new Queue<Func<bool>>();
    public int Frames;
    public bool TimedOut;
    /// <summary>
    /// This is a frame count, not a time. A script still waiting after this many frames is cut off
    /// and marked TimedOut.
    /// </summary>
    public int Limit = 20000;

    Play(Game1 game) : base(game) { }

    // a game that ran is kept: disposing or finalizing one breaks the next in the same process
    static readonly List<Game1> ran = new List<Game1>();

    /// <summary>
    /// Each test gets a new game.
    /// </summary>
    public static Play Start()
    {
        var game = new Game1();
        ran.Add(game);
        // The buttons are shared by every game in the process, so all are released first.
        // Otherwise a button held when one test ended would reach the next.
        VirtualPad.Attach();
        foreach (string button in "A B X Y Start Back LB RB Up Down Left Right LT RT".Split(' ')) VirtualPad.Set(button, false);
        // Update then runs once per pass of the loop, not on the clock, so the frame counts are
        // not paced in time.
        game.IsFixedTimeStep = false;
        var play = new Play(game);
        game.Components.Add(play);
        return play;
    }

    /// <summary>
    /// This reads a private field of Game1 by name. A misspelt name makes GetField return null and
    /// the read throw. For value types, T must be the field's exact type.
    /// </summary>
    public T Get<T>(string field) => (T)typeof(Game1).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Game);

    public Play Until(Func<bool> condition) { steps.Enqueue(condition); return this; }
    public Play Until(string flag) => Until(() => Get<bool>(flag));
    public Play Do(Action action) => Until(() => { action(); return true; });
    /// <summary>
    /// n counts calls, so Wait(1) ends on its first frame.
    /// </summary>
    public Play Wait(int frames) { int n = 0; return Until(() => ++n >= frames); }
    public Play Hold(string button) => Do(() => VirtualPad.Set(button, true));
    public Play Release(string button) => Do(() => VirtualPad.Set(button, false));
    // down for one frame of the game, then up for one
    public Play Press(params string[] buttons)
    {
        // Holding, releasing and waiting are three steps on three frames, so back-to-back presses
        // always have an up frame between them.
        foreach (string button in buttons) Hold(button).Release(button).Wait(1);
        return this;
    }

    public Play Press(Func<string> button)
    {
        string name = null;
        // The name is kept so the button that was pressed is the one released, even if button()
        // would now name another.
        return Do(() => VirtualPad.Set(name = button(), true)).Do(() => VirtualPad.Set(name, false)).Wait(1);
    }

    // presses and releases a button on alternate frames until the condition holds
    public Play Mash(string button, Func<bool> condition)
    {
        bool down = false;
        return Until(() =>
        {
            // The button goes down only on alternate frames, and never once the condition holds.
            down = !down && !condition();
            VirtualPad.Set(button, down);
            // This ends only on a frame where the button is up, so the game never sees it left
            // held.
            return !down && condition();
        });
    }
    public Play Mash(string button, string flag) => Mash(button, () => Get<bool>(flag));

    // from the start of the program to the main menu, as a player gets there
    public Play ToMainMenu() => Until("askforstart").Press("A").Until("mainmenu");

    // wins the round that is starting by mashing A, waits for the earnings, and A goes on
    public Play WinRound() => Until("gameloop").Mash("A", "winround").Until("windisplay").Press("A");

    // presses the D-pad in the direction that it names, one press at a time, until it names none
    Play Steer(Func<string> direction)
    {
        string down = null;
        return Until(() =>
        {
            // A pressed direction is released on the next frame, and the direction is only asked
            // again after that. This lets the cursor settle between reads.
            if (down != null) { VirtualPad.Set(down, false); down = null; return false; }
            down = direction();
            if (down != null) VirtualPad.Set(down, true);
            return down == null;
        });
    }

    // moves the main menu's cursor to a choice (1-3 on the top row, 4-5 below) and opens it
    public Play Menu(int choice) => Steer(() =>
    {
        int row = Get<int>("currentmenurow"), current = Get<int>("currentmenuchoice");
        // Choices 4 and 5 are on row 2. For example, going from 1 to 5 is Down first, then Right
        // until the choice is 5.
        return row < (choice > 3 ? 2 : 1) ? "Down" : row > (choice > 3 ? 2 : 1) ? "Up"
            : current < choice ? "Right" : current > choice ? "Left" : null;
    }).Press("A");

    // moves the code screen's cursor to a key (1-9, 10 BkSp, 11 the 0, 12 Enter Code) and presses it
    public Play Key(int key) => Steer(() =>
    {
        int row = Get<int>("codemenurow"), column = Get<int>("codemenucolumn");
        // Key 12 is row (12-1)/3+1 = 4, column (12-1)%3+1 = 3. The 0, key 11, is row 4, column 2.
        return row < (key - 1) / 3 + 1 ? "Down" : row > (key - 1) / 3 + 1 ? "Up"
            : column < (key - 1) % 3 + 1 ? "Right" : column > (key - 1) % 3 + 1 ? "Left" : null;
    }).Press("A");

    // types a code's digits on the keypad and enters it
    public Play Type(string code)
    {
        // Digits 1 to 9 are their own keys, and 0 is key 11.
        foreach (char digit in code) Key(digit == '0' ? 11 : digit - '0');
        return Key(12);
    }

    // loads a player's state from a password code, as a player does: the code screen, the keypad, A to apply
    public Play LoadCode(string code) => Menu(5).Until("codemenu").Type(code).Until("validcode").Press("A").Press("B").Until("mainmenu");

    public override void Update(GameTime gameTime)
    {
        Frames++;
        // At most one step finishes per frame.
        if (steps.Count > 0 && steps.Peek()()) steps.Dequeue();
        if (steps.Count == 0 || Frames > Limit)
        {
            // An empty queue is a finished script. Leaving with steps still waiting means the
            // limit was reached.
            TimedOut = steps.Count > 0;
            Game.Exit();
        }
    }

    // gameEnds: the game ends itself while the script's last step waits for ever
    public void Run(bool gameEnds = false)
    {
        // This step never finishes, so only the game's own exit ends Run, and exactly this one
        // step is left.
        if (gameEnds) Until(() => false);
        Game.Run();
        Assert.False(TimedOut, $"the script stopped at a step after {Frames} frames; {steps.Count} steps left");
        Assert.Equal(gameEnds ? 1 : 0, steps.Count);
    }
}
