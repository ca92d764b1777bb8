// The start: does the part of Unity's engine and scene for Game.cs, one frame per button pressed.
using System;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    public static Game Scene()
    {
        // Every UI field is set before Start, which reads cookie.transform.
        var game = new Game { text = new Text(), cookietext = new Text(), upgradetext = new Text(), kliknutitext = new Text(), prestigetext = new Text(), statistiky = new Text(), cookie = new Image() };
        game.Start();
        return game;
    }

    public static string Frame(Game game)
    {
        game.Update();
        return string.Join("\n", game.text.text, game.cookietext.text, game.kliknutitext.text, game.upgradetext.text, game.prestigetext.text, game.statistiky.text, $"Cookie y: {game.cookie.transform.position.y}");
    }

    // Returns false once the game has quit and saved.
    public static bool Press(Game game, string button)
    {
        var handler = typeof(Game).GetMethod("OnClick" + button);
        if (handler == null) Console.WriteLine($"{button} is no button.");
        else handler.Invoke(game, null);
        // Quit in the stub only sets a flag, so saving is done here, after the press that set it.
        if (!Application.quitCalled) return true;
        game.OnApplicationQuit();
        return false;
    }

    public static void Main()
    {
        var game = Scene();
        // End of input counts as Exit, so the game still saves.
        do Console.WriteLine(Frame(game) + "\nButton (Cookie, Buy, Prestige, Reset, RandomButton, ResetAnimace, Exit)?");
        while (Press(game, Console.ReadLine()?.Trim() ?? "Exit"));
    }
}
