/*
 * Scripts whole fights through Play. Chained calls only queue steps, and those steps run once
 * Run() hands control to the game loop. Calls made before Run, loops included, only add more
 * steps, and each assert inside a Do runs on the frame its step is reached. Captured locals such
 * as drain or cash carry a value read in one step to a later one. Player states are loaded with
 * fixed codes through the code screen, and Guide.IsTrialMode is switched off only inside the boss
 * test.
 */
using Microsoft.Xna.Framework.GamerServices;
using Xunit;

// Jobs 5 to 10, 16 and 18: fight selection, rounds won and lost, pause, the boss and the ending, Crosswrist mode,
// achievements. A player's state comes the way the game gives it: password codes, purchases, won fights.
public class FightTests
{
    // codes shown by the game's own code screen for these players
    const string RealPathWithBroPack = "0007777777778666797311507";   // strength 999, Bro Pack, Class A cleared
    const string CrosswristUnlocked = "0007777777707666707309817";    // strength 999, both specials, the boss beaten
    const string SwordAndSpecials = "0007777777207666297309716";      // strength 999, all weapons, V.O.R.P.A.L. sword equipped, both specials, Class A cleared

    /// <summary>
    /// Opens the first main-menu choice, waits for the fight selection, makes one D-pad press and
    /// A, and waits for the round's game loop. Left has led to Stage One, and Down, with the code's
    /// paths unlocked, to Stage Seven.
    /// </summary>
    static Play ToFight(Play play, string direction) =>
        play.Menu(1).Until("fightselectionscreen").Press(direction, "A").Until("gameloop");

    [Fact]
    public void FightSelectionOpensOnlyTheUnlockedPaths()
    {
        var play = Play.Start();
        // For a fresh player, Right and A leave the selection open with LOCKED in its text. After
        // the code, Right, Down and Left with A start Stages Four, Seven and One, and each fight
        // is left through Start, Back, A.
        play.ToMainMenu().Menu(1).Until("fightselectionscreen")
            .Press("Right", "A").Do(() => Assert.True(play.Get<bool>("fightselectionscreen")))
            .Do(() => Assert.Contains("LOCKED", play.Get<string>("fighttext2")))
            .Press("Down").Do(() => Assert.Equal(1, play.Get<int>("fightselectionchoice")))
            .Press("Left", "A").Until("getready").Do(() => Assert.Equal("Stage One", play.Get<string>("stagenumber")))
            .Until("gameloop").Press("Start", "Back").Press("A").Until("mainmenu")
            .LoadCode(RealPathWithBroPack)
            .Menu(1).Until("fightselectionscreen").Press("Right", "A").Until("getready")
            .Do(() => Assert.Equal("Stage Four", play.Get<string>("stagenumber")))
            .Until("gameloop").Press("Start", "Back").Press("A").Until("mainmenu")
            .Menu(1).Until("fightselectionscreen").Press("Down", "A").Until("getready")
            .Do(() => Assert.Equal("Stage Seven", play.Get<string>("stagenumber")))
            .Until("gameloop").Press("Start", "Back").Press("A").Until("mainmenu")
            .Menu(1).Until("fightselectionscreen").Press("Left", "A").Until("getready")
            .Do(() => Assert.Equal("Stage One", play.Get<string>("stagenumber"))).Run();
        Assert.Equal("       Class A Brawl", play.Get<string>("fighttext2"));
        Assert.False(play.Get<bool>("enemyattacks"));   // stage seven's attacks end with its path
    }

    [Fact]
    public void APunchRaisesTheMeterAndAChargedSpecialLands()
    {
        var play = Play.Start();
        play.ToMainMenu().LoadCode(CrosswristUnlocked);
        // The code brings both specials, so the meter flag is set at the start. One punch at
        // strength 999 adds 999 to totaldamage, and LT before the charge lands nothing.
        ToFight(play, "Left").Do(() => Assert.True(play.Get<bool>("specialmeter1")))
            .Press("A").Do(() => Assert.Equal(999, play.Get<int>("totaldamage")))
            .Press("LT").Do(() => Assert.Equal(0, play.Get<int>("totalexciting")))
            .Until(() => play.Get<int>("specialtimer1") > 150).Press("LT").Run();
        // Once specialtimer1 passes 150, LT lands one exciting hit, and the total becomes 999 + 3
        // × 999 = 3996, so the special counts three times the strength.
        Assert.Equal(1, play.Get<int>("totalexciting"));
        Assert.Equal(999 * 4, play.Get<int>("totaldamage"));
        Assert.True(play.Get<int>("specialtimer1") < 150);
    }

    [Fact]
    public void FromStageSevenEnemyAttacksHurtUnlessTheShoulderOnTheirSideBlocks()
    {
        var play = Play.Start();
        int before = 0, drain = 0, power = 0;
        int Meter() => play.Get<int>("brutaldamage");
        bool Attacking() => play.Get<bool>("enemyattacking");
        // keeps the meter up with punches while no attack comes, as a player does
        Play AwaitAttack() { bool down = false; return play.Until(() => { down = !down && !Attacking() && Meter() < 3000; VirtualPad.Set("A", down); return !down && Attacking(); }); }
        // the meter in the frame before the attack ends, then in the frame that ends it
        Play Measure() => play.Until(() => { before = Meter(); return play.Get<int>("enemyattackingcounter") == play.Get<int>("enemyattacktimetocomplete"); })
            .Do(() => Assert.Equal(before - drain - power, Meter()));
        play.ToMainMenu().LoadCode(RealPathWithBroPack);
        // These values are read on the fight's first frame. drain comes off the meter on the frame
        // an attack completes, and power is added to that loss only when the attack is not
        // blocked.
        ToFight(play, "Down").Do(() => { drain = play.Get<int>("enemycombatantstrength"); power = play.Get<int>("enemyattackpower"); });
        AwaitAttack();
        // The first attack is unblocked, so with drain 40 and power 100 a meter of 2000 falls to
        // 1860. Zeroing power makes the next Measure expect the drain alone.
        Measure().Do(() => power = 0);
        // Presses the shoulder on the attack's side, LB when enemyattackdirection is 4 and RB
        // otherwise, and checks the game counted a block.
        AwaitAttack().Press(() => play.Get<int>("enemyattackdirection") == 4 ? "LB" : "RB")
            .Do(() => Assert.True(play.Get<bool>("blocked")));
        // A blocked attack costs only drain on its completing frame.
        Measure().Run();
    }

    [Fact]
    public void WinningPaysThePurseAndBonusesThenClassBEndsInTheCelebrationAndItsBonus()
    {
        var play = Play.Start();
        int Cash() => play.Get<int>("totalplayercash");
        int cash = 0;
        // The first win pays 1000, plus 10 for each unit that totaltimespent / 60 falls short of
        // 60, plus a tenth of totaldamage: with 1200 and 5000 that is 1000 + 400 + 500 = 1900.
        ToFight(play.ToMainMenu(), "Left").Mash("A", "winround").Until("windisplay")
            .Do(() => Assert.Equal(1000 + 10 * (60 - play.Get<int>("totaltimespent") / 60) + play.Get<int>("totaldamage") / 10, Cash()))
            .Press("A").Do(() => Assert.Equal("Stage Two", play.Get<string>("stagenumber")))
            .Do(() => Assert.Equal(1500, play.Get<int>("brutallimit")))
            .Do(() => Assert.Equal(180, play.Get<int>("stagelifestart")))
            .WinRound().WinRound()
            .Until("celebratescreen").Do(() => { cash = Cash(); Assert.True(play.Get<bool>("achieveable7unlocked")); })
            .Press("A").Until("mainmenu").Run();
        // A at the celebration adds the 10000 bonus to what the wins paid.
        Assert.Equal(cash + 10000, Cash());
        Assert.Equal(1, play.Get<int>("achievementsunlocked"));
    }

    [Fact]
    public void LosingPaysTheLoserPurseAThenRetriesBReturnsToTheMenu()
    {
        var play = Play.Start();
        int Cash() => play.Get<int>("totalplayercash");
        // No button is pressed, so the round is lost and pays 500. A then restarts the stage with
        // the meter back at stagelifestart.
        ToFight(play.ToMainMenu(), "Left").Until("loseround").Until("losedisplay")
            .Do(() => Assert.Equal(500, Cash()))
            .Press("A").Do(() => Assert.True(play.Get<bool>("gamestart")))
            .Do(() => Assert.Equal(play.Get<int>("stagelifestart"), play.Get<int>("brutaldamage")))
            .Until("loseround").Until("losedisplay").Press("B").Until("mainmenu").Run();
        // Two losses at 500 each.
        Assert.Equal(1000, Cash());
        Assert.False(play.Get<bool>("loseround"));
    }

    [Fact]
    public void StartPausesAndResumesBackAsksAndAQuitsToTheMenu()
    {
        var play = Play.Start();
        int meter = 0;
        // While paused the meter holds for 30 frames. B at the quit question closes only the
        // question and keeps the pause.
        ToFight(play.ToMainMenu(), "Left").Press("Start").Do(() => meter = play.Get<int>("brutaldamage")).Wait(30)
            .Do(() => Assert.Equal(meter, play.Get<int>("brutaldamage")))
            .Press("Start").Do(() => Assert.False(play.Get<bool>("gamepaused")))
            .Press("Start", "Back").Do(() => Assert.True(play.Get<bool>("askformenu")))
            .Press("B").Do(() => Assert.False(play.Get<bool>("askformenu")))
            .Do(() => Assert.True(play.Get<bool>("gamepaused")))
            .Press("Back", "A").Until("mainmenu").Run();
        Assert.False(play.Get<bool>("gameloop"));
        Assert.False(play.Get<bool>("gamepaused"));
    }

    [Fact]
    public void WithoutTheFinalWeaponClassRealEndsAtStageNineWithItsBonus()
    {
        var play = Play.Start();
        int cash = 0;
        play.ToMainMenu().LoadCode(RealPathWithBroPack);
        ToFight(play, "Down");
        // Three queued wins cover Stages Seven, Eight and Nine.
        for (int stage = 7; stage <= 9; stage++)
            play.WinRound();
        play.Until("celebratescreen").Do(() => Assert.False(play.Get<bool>("bossfight")))
            .Do(() => cash = play.Get<int>("totalplayercash")).Press("A").Until("mainmenu").Run();
        // With no boss fight, leaving the celebration pays 30000.
        Assert.Equal(cash + 30000, play.Get<int>("totalplayercash"));
    }

    [Fact]
    public void WithTheSwordClassRealLeadsToTheBossLockedFistsTakeTheKickAndTheEndingFollows()
    {
        Guide.IsTrialMode = false;   // the trial refuses a code with more than two weapons
        try
        {
            var play = Play.Start();
            // The boss path needs more frames than Play's default limit of 20000.
            play.Limit = 30000;
            int before = 0;
            string down = null;
            int Meter() => play.Get<int>("brutaldamage");
            play.ToMainMenu().LoadCode(SwordAndSpecials);
            ToFight(play, "Down");
            for (int stage = 7; stage <= 9; stage++)
                play.WinRound();
            play.Until("gameloop").Do(() => Assert.True(play.Get<bool>("bossfight"))).Hold("A")
                // block each attack on its side: the boss's fists lock
                .Until(() =>
                {
                    // Lets go of the shoulder on the frame after it went down, so each block is a
                    // one-frame press and the next attack can be pressed for.
                    if (down != null) { VirtualPad.Set(down, false); down = null; return false; }
                    if (play.Get<bool>("enemylocked")) return true;
                    if (play.Get<bool>("enemyattacking")) VirtualPad.Set(down = play.Get<int>("enemyattackdirection") == 4 ? "LB" : "RB", true);
                    return false;
                })
                .Until(() => play.Get<int>("specialtimer1") > 150)
                .Do(() => { before = Meter(); VirtualPad.Set("LT", true); })
                .Do(() => Assert.Equal(before + 999 * 3, Meter())).Release("LT").Release("A")
                .Mash("A", "endingscreen").Until("endsequence2").Until(() => play.Get<int>("credittodisplay") == 6)
                .Do(() => Assert.Equal("Programmed by : DALSAZO", play.Get<string>("credit2")))
                .Until("endcinemaover").Press("A").Until("celebratescreen")
                .Do(() => Assert.True(play.Get<bool>("achieveable11unlocked"))).Press("A").Until("othergames").Run();
            // This holds only when currentstage is 1 after the ending.
            Assert.Equal(10, play.Get<int>("currentstage") + 9);
        }
        finally
        {
            // Puts the trial back even after a failed assert, since these tests share the one
            // Guide and run one after another.
            Guide.IsTrialMode = true;
        }
    }

    [Fact]
    public void RBOnTheMainMenuTogglesCrosswristOnceTheBossIsBeaten()
    {
        var play = Play.Start();
        // Before the boss is beaten, RB leaves the mode off. After the code, RB toggles it on and
        // unlocks achievement 12, and a second RB turns it off.
        play.ToMainMenu().Press("RB").Do(() => Assert.False(play.Get<bool>("crossfistmode")))
            .LoadCode(CrosswristUnlocked).Press("RB").Do(() => Assert.True(play.Get<bool>("crossfistmode")))
            .Do(() => Assert.True(play.Get<bool>("achieveable12unlocked")))
            .Press("RB").Run();
        Assert.False(play.Get<bool>("crossfistmode"));
        Assert.Equal(5, play.Get<int>("achievementsunlocked"));
    }

    [Fact]
    public void ThirtyThousandDamageInOneRoundIsAnAchievementWithItsNotice()
    {
        var play = Play.Start();
        play.Limit = 20000;
        bool down = false;
        play.ToMainMenu().LoadCode(RealPathWithBroPack);
        // punches while the meter stays below the limit, to keep the round going
        ToFight(play, "Down").Until(() =>
        {
            // A goes down only on every other frame, and only while the meter is more than 1200
            // under brutallimit. The step ends once achievement 10 unlocks.
            down = !down && play.Get<int>("brutaldamage") < play.Get<int>("brutallimit") - 1200;
            VirtualPad.Set("A", down);
            return play.Get<bool>("achieveable10unlocked");
        }).Release("A").Press("Start")
            .Do(() => Assert.True(play.Get<bool>("achieveabledisplay"))).Wait(360)
            .Do(() => Assert.False(play.Get<bool>("achieveabledisplay")))
            .Press("Back", "A").Until("mainmenu").Menu(4).Until("infomenu").Press("Down", "A").Run();
        // Down and A on the info menu opened its second row, the achievements page.
        Assert.True(play.Get<bool>("achieveables"));
        Assert.Equal(4, play.Get<int>("achievementsunlocked"));
    }
}
