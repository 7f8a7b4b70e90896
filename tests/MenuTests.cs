/*
 * Works the menus the way a player does: the shop, the equip screen, the info pages, the code
 * keypad and the hidden game behind it. Type steers the keypad cursor one D-pad press at a time,
 * so a code acts only after Enter Code and then A. Refused codes are checked through the game's
 * flags and temp fields.
 */
using System.Linq;
using Microsoft.Xna.Framework.Graphics;
using Xunit;

// Jobs 11 to 15 and 17: the shop, equipping, the info pages, the save code shown and loaded, GND Invaders.
public class MenuTests
{
    // codes shown by the game's own code screen for these players, and two spoilt ones
    const string Cash20000 = "0007797777777737777311305";
    const string Cash20001 = "0007797778777737777311406";
    const string ThreeWeapons = "0007777777077737777310405";
    const string TwoBroPacks = "0007797777779737777311507";       // Cash20000 with its Bro Pack digit out of range, checksums mended
    const string BadChecksum = "0007797777777737777311306";

    [Fact]
    public void BuyingTakesThePriceGivesTheItemAndUnlocksMoreWithoutCashNothingChanges()
    {
        var play = Play.Start();
        int Cash() => play.Get<int>("totalplayercash");
        // With no cash, A changes nothing. After Cash20000, the first item costs 5000 and leaves
        // 15000, Right slides to the next item at 10000, and buying it leaves 5000.
        play.ToMainMenu().Menu(2).Until("shopmenu").Press("A")
            .Do(() => Assert.False(play.Get<bool>("shopitem1purchased")))
            .Do(() => Assert.Equal(60, play.Get<int>("playerstrength")))
            .Press("B").Until("mainmenu").LoadCode(Cash20000).Menu(2).Until("shopmenu").Press("A")
            .Do(() => Assert.Equal(15000, Cash()))
            .Do(() => Assert.True(play.Get<bool>("isshopitempurchased")))
            .Do(() => Assert.True(play.Get<bool>("unlockdisplay")))
            .Press("Right").Do(() => Assert.True(play.Get<bool>("shoptransition"))).Until("shopmenu")
            .Do(() => Assert.Equal(10000, play.Get<int>("shopitemprice"))).Press("A").Run();
        Assert.Equal(5000, Cash());
        Assert.Equal(75, play.Get<int>("playerstrength"));
        Assert.Equal(5, play.Get<int>("shopmenuitemcount"));
        Assert.True(play.Get<bool>("specialattack1"));
        Assert.True(play.Get<bool>("achieveable1unlocked"));
    }

    [Fact]
    public void EquippingAnOwnedWeaponChangesTheArmALockedOneIsRefused()
    {
        var play = Play.Start();
        // After the first item is bought, Left and A select weapon 0. Two Rights then reach a
        // weapon not owned, which A leaves unchanged, and one Left back reaches the bought one, 1.
        play.ToMainMenu().LoadCode(Cash20000).Menu(2).Until("shopmenu").Press("A", "B").Until("mainmenu")
            .Menu(3).Until("equipmenu").Press("Left", "A").Do(() => Assert.Equal(0, play.Get<int>("playerequippedweapon")))
            .Press("Right", "Right", "A").Do(() => Assert.Equal(0, play.Get<int>("playerequippedweapon")))
            .Press("Left", "A").Run();
        Assert.Equal(1, play.Get<int>("playerequippedweapon"));
        // Assert.Same checks that the arm now uses the knuckles' Texture2D object itself.
        Assert.Same(play.Get<Texture2D>("armwithknucksimage"), play.Get<Texture2D>("brutalarmimage"));
    }

    [Fact]
    public void EachInfoPageOpensAndReturns()
    {
        var play = Play.Start();
        play.ToMainMenu().Menu(4).Until("infomenu");
        // The pages follow the menu's rows from the top. The credits close with A and the others
        // with B, and Down moves to the next row.
        foreach (string page in new[] { "playerstats", "achieveables", "tipsforplay", "creds", "othergames" })
            play.Press("A").Do(() => Assert.True(play.Get<bool>(page))).Press(page == "creds" ? "A" : "B")
                .Until("infomenu").Press("Down");
        play.Press("B").Until("mainmenu").Run();
        Assert.False(play.Get<bool>("infomenu"));
    }

    [Fact]
    public void TheCodeShownTypedBackGivesBackThePlayer()
    {
        var play = Play.Start();
        string code = null;
        object[] saved = null;
        string[] fields = { "totalplayercash", "playerstrength", "playerequippedweapon", "shopitem1purchased", "shopitem2purchased",
            "shopitem3purchased", "bropack1", "achieveable1unlocked", "achieveable7unlocked", "achievementsunlocked", "pathsunlocked" };
        // The values are boxed, so Assert.Equal on two arrays compares them element by element.
        object[] Values() => fields.Select(f => play.Get<object>(f)).ToArray();
        // a player who bought the Brass Knuckles and the left special, and cleared Class B
        play.ToMainMenu().LoadCode(Cash20000).Menu(2).Until("shopmenu").Press("A", "Right").Until("shopmenu").Press("A", "B")
            .Until("mainmenu").Menu(1).Until("fightselectionscreen").Press("A");
        for (int stage = 1; stage <= 3; stage++) play.WinRound();
        // with strength bought, for the trial's limit of 20000 in a code
        play.Until("celebratescreen").Press("A").Until("mainmenu").Menu(2).Until("shopmenu")
            .Press("Right").Until("shopmenu").Press("Right").Until("shopmenu").Press("A", "B").Until("mainmenu")
            .Menu(5).Until("codemenu").Do(() =>
            {
                string shown = play.Get<string>("codegeneratedisplay");
                // The code is shown as five groups of five digits.
                Assert.Matches(@"^Your current code is : \d{5}(-\d{5}){4}  \*\*\*\*  Please write this down\.$", shown);
                code = new string(shown.Where(char.IsDigit).ToArray());
                saved = Values();
            })
            // then buys strength again, and types the code back
            .Press("B").Until("mainmenu").Menu(2).Until("shopmenu").Press("A", "B").Until("mainmenu")
            .Do(() => Assert.NotEqual(saved, Values()))
            .Menu(5).Until("codemenu").Do(() => play.Type(code).Until("validcode").Press("A")).Run();
        // Applying the code restores every saved field, undoing the second strength purchase.
        Assert.Equal(saved, Values());
        // Index 8 is achieveable7unlocked, so the code also carried that achievement.
        Assert.True((bool)saved[8]);
    }

    [Fact]
    public void ABadChecksumAnOutOfRangeCodeAndCodesBeyondTheTrialAreRefused()
    {
        var play = Play.Start();
        play.ToMainMenu().Menu(5).Until("codemenu")
            .Type(BadChecksum).Do(() => Assert.False(play.Get<bool>("validcode")))
            .Type(Cash20000).Until("validcode").Press("B").Do(() => Assert.False(play.Get<bool>("validcode")))
            .Type(TwoBroPacks).Until("validcode").Press("A").Do(() => Assert.True(play.Get<bool>("codeinvalid")))
            .Do(() => Assert.Equal(2, play.Get<int>("tempitems"))).Press("A")
            .Type(Cash20001).Until("validcode").Press("A").Do(() => Assert.True(play.Get<bool>("codeinvalid")))
            .Do(() => Assert.Equal(20001, play.Get<int>("tempplayercash"))).Press("A")
            .Type(ThreeWeapons).Until("validcode").Press("A").Do(() => Assert.True(play.Get<bool>("codeinvalid")))
            .Do(() => Assert.Equal(3, play.Get<int>("tempweapons"))).Press("A").Run();
        // Neither the refused codes nor the dropped one reached the player.
        Assert.False(play.Get<bool>("codeinvalid"));
        Assert.Equal(0, play.Get<int>("totalplayercash"));
        Assert.False(play.Get<bool>("shopitem1purchased"));
    }

    [Fact]
    public void TheCodeOnTheKeypadUnlocksGNDInvadersWhichFiresLosesLivesAndEnds()
    {
        var play = Play.Start();
        string down = null;
        // Start on the code screen unlocks the extra game, and RB on the info menu opens its
        // screen. A starts it, and a second A fires one shot.
        play.ToMainMenu().Menu(5).Until("codemenu").Press("Start").Do(() => Assert.True(play.Get<bool>("extragame")))
            .Press("B").Until("mainmenu").Menu(4).Until("infomenu").Press("RB").Until("starmenuflag")
            .Press("A").Until("eggameon").Press("A").Do(() => Assert.Equal(1, play.Get<int>("egplayershot")))
            // steers the ship into the enemy's shots
            .Until(() =>
            {
                // Releases last frame's direction before choosing again.
                if (down != null) VirtualPad.Set(down, false);
                var shots = play.Get<System.Collections.IList>("egenemybulletlist");
                int y = play.Get<int>("egplayerscreenlocationY");
                down = shots.Count == 0 || !play.Get<bool>("eggameon") ? null
                    : (int)shots[0].GetType().GetField("locationY").GetValue(shots[0]) < y ? "Up" : "Down";
                if (down != null) VirtualPad.Set(down, true);
                return play.Get<bool>("eggameover");
            })
            .Do(() => Assert.Equal(-1, play.Get<int>("egplayerlives"))).Until("egtitlescreen").Press("RB").Run();
        // The game ends with lives at -1, and RB on its title returns to the info menu.
        Assert.False(play.Get<bool>("starmenuflag"));
        Assert.True(play.Get<bool>("infomenu"));
    }
}
