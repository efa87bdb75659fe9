using System;
using System.IO;
using UnityEngine;
using Xunit;

// One class: the tests share the engine's static state, so they run one after another.
public class Tests
{
    // A new scene over the given saved values, as a player who starts the game with them.
    static string Start(int coins = 0, int arrows = 0, int level = 1)
    {
        GameManager manager = Singleton<GameManager>.Instance;
        manager.isSound = true;
        manager.showScreen = SCREEN_NAME.MAIN_MENU;
        PlayerPrefs.SetInt(AppConstants.TOTAL_COINS, coins);
        PlayerPrefs.SetInt(AppConstants.TOTAL_ARROWS, arrows);
        PlayerPrefs.SetInt(AppConstants.LEVEL, level);
        ConsoliAds.Instance.rewardedVideoAvailable = true;
        Engine.quit = false;
        return Read(Game.Load);
    }

    // What the console shows for one typed line.
    static string Tap(string line) => Read(() => Game.Tap(line));

    static string Read(Action action)
    {
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        action();
        return output.ToString();
    }

    static int Saved(string key) => PlayerPrefs.GetInt(key);

    [Fact]
    public void GameOpensOnMainMenuWithMusicAndSavedTotals()
    {
        string screen = Start(coins: 120, arrows: 7);
        Assert.Contains("[MAIN_MENU] music on, listener on", screen);
        Assert.Contains("TopBar/Coins: \"120\"", screen);
        Assert.Contains("TopBar/Arrows: \"7\"", screen);
    }
}
