/*
 * Checks the game through Program's Scene, Press and Frame by comparing the frame text after
 * button presses. Each test seeds the save keys as .pref files, builds a scene from them, then
 * asserts on the lines that Frame joins.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class GameTests
{
    public GameTests()
    {
        // The .pref files and Application.quitCalled are shared state on disk and in memory, so
        // each test clears both or it would see another test's save or quit.
        foreach (var file in Directory.GetFiles(".", "*.pref")) File.Delete(file);
        Application.quitCalled = false;
    }

    static Game Saved(int cookies, int upgrades, int prestiges)
    {
        // The keys must be written before Program.Scene, because Scene calls Start on the new
        // game.
        PlayerPrefs.SetInt("cookies", cookies);
        PlayerPrefs.SetInt("upgrades", upgrades);
        PlayerPrefs.SetInt("prestiges", prestiges);
        return Program.Scene();
    }

    static string Press(Game game, string button, int times = 1)
    {
        // Program.Press's result is dropped, and Frame runs once after all the presses, so the
        // returned text follows a single Update.
        for (int i = 0; i < times; i++) Program.Press(game, button);
        return Program.Frame(game);
    }

    [Fact]
    public void EverySixthClickPays()
    {
        var game = Saved(0, 1, 1);
        Assert.StartsWith("Cookies: 0\n+3\nZbývá kliknutí: 1", Press(game, "Cookie", 5));
        Assert.StartsWith("Cookies: 54\n+3\nZbývá kliknutí: 6", Press(game, "Cookie"));
    }

    [Fact]
    public void BuyNeedsThePriceAndRaisesIt()
    {
        var game = Saved(100, 0, 0);
        Assert.StartsWith("Cookies: 50\n+3\nZbývá kliknutí: 6\n+1/click (51c)", Press(game, "Buy"));
        Assert.StartsWith("Cookies: 50\n+3", Press(game, "Buy"));
    }

    [Fact]
    public void PrestigeNeedsThePriceAndStartsOver()
    {
        var frame = Press(Saved(400, 2, 0), "Prestige", 2);
        Assert.StartsWith("Cookies: 0\n+2", frame);
        Assert.Contains("Cena prestige: 1788\nPočet kliknutí: 0\nPočet upgrade: 0\nPočet prestige: 1", frame);
    }

    [Fact]
    public void ResetLooksLikeANewGame()
    {
        var game = Saved(400, 2, 1);
        Press(game, "Buy");
        Press(game, "Prestige");
        Press(game, "Cookie");
        Assert.Equal(Program.Frame(Saved(0, 0, 0)), Press(game, "Reset"));
    }

    [Fact]
    public void ExitSavesWhatTheNextStartLoads()
    {
        var game = Saved(70, 0, 0);
        var frame = Press(game, "Cookie", 6);
        // Game has no OnClickJump, so this only prints a notice and the game keeps running.
        Assert.True(Program.Press(game, "Jump"));
        Assert.False(Program.Press(game, "Exit"));
        Assert.Equal(frame, Program.Frame(Program.Scene()));
    }

    [Fact]
    public void CookieFallsAndComesBack()
    {
        var game = Program.Scene();
        Assert.EndsWith("Cookie y: -500", Press(game, "RandomButton"));
        Assert.EndsWith("Cookie y: 0", Press(game, "ResetAnimace"));
    }
}
