using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// One class: the tests share the engine's static state, so they run one after another.
public class Tests
{
    // A new run over the given saved values, as a player who starts the game with them.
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
        Engine.pending = null;
        Game.Load();
        return Tap("");
    }

    static string Tap(string line)
    {
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        Game.Tap(line);
        return output.ToString();
    }

    static string ToGame(int level = 1)
    {
        Tap("MainMenu.OnPlayButton");
        Tap("LevelSelection.OnLevelButton " + level);
        for (int frame = 0; frame < 3; frame++) Tap("");
        return Tap("");
    }

    static void Shows(string line, string text) => Assert.Contains(text, Tap(line));

    static int Coins => PlayerPrefs.GetInt(AppConstants.TOTAL_COINS);
    static int Arrows => PlayerPrefs.GetInt(AppConstants.TOTAL_ARROWS);

    [Fact]
    public void GameOpensOnMainMenuWithMusicAndSavedTotals()
    {
        string screen = Start(coins: 120, arrows: 7);
        Assert.Contains("[MAIN_MENU] music on, listener on", screen);
        Assert.Contains("TopBar/Coins: \"120\"", screen);
        Assert.Contains("TopBar/Arrows: \"7\"", screen);
    }

    [Fact]
    public void PlayOpensLevelSelectionWithArrowsElseTheShopPrompt()
    {
        Start();
        Shows("MainMenu.OnPlayButton", "MAIN_MENU/GoToShop");
        Assert.DoesNotContain("GoToShop", Tap("MainMenu.OnCloseGoToShopButton"));
        PlayerPrefs.SetInt(AppConstants.TOTAL_ARROWS, 1);
        Shows("MainMenu.OnPlayButton", "[LEVEL_SELECTION]");
    }

    [Fact]
    public void SettingsToggleMusicAndSoundWhichHoldsInGameplayUntilTheMenu()
    {
        Start(arrows: 5);
        Shows("MainMenu.OnSettingsButton", "MAIN_MENU/Settings");
        Shows("SettingsMenu.OnMusicButton", "music off");
        Shows("SettingsMenu.OnMusicButton", "music on");
        Shows("SettingsMenu.OnSoundButton", "listener paused");
        Shows("SettingsMenu.OnSoundButton", "listener on");
        Shows("SettingsMenu.OnSoundButton", "listener paused");
        Assert.DoesNotContain("Settings", Tap("MainMenu.OnSettingsButton"));
        Tap("MainMenu.OnSettingsButton");
        Assert.DoesNotContain("Settings", Tap("SettingsMenu.onCloseButton"));
        Assert.Contains("[GAME_PLAY] music on, listener paused", ToGame());
        Shows("GamePlayUI.OnPauseButton", "[PAUSE]");
        Shows("SettingsMenu.OnMenuButton", "[MAIN_MENU] music on, listener on");
    }

    [Fact]
    public void MoreGamesAndRateUsOpenTheAdLinks()
    {
        Start();
        Shows("MainMenu.OnMoreGamesbutton", "Open URL: " + ConsoliAds.Instance.MoreFunURL());
        Shows("MainMenu.OnRateUsButton", "Open URL: " + ConsoliAds.Instance.RateUsURL());
    }

    [Fact]
    public void ExitQuits()
    {
        Start();
        Tap("MainMenu.OnExitButton");
        Assert.True(Engine.quit);
    }

    [Fact]
    public void ShopSellsThreeSetsOfArrows()
    {
        Start(coins: 300);
        Shows("MainMenu.OnShopButton", "[SHOP]");
        foreach ((int set, int coins, int arrows) in new[] { (1, 250, 10), (2, 150, 30), (3, 0, 60) })
        {
            Tap("Shop.OnBuyArrowButton " + set);
            Assert.Equal((coins, arrows), (Coins, Arrows));
        }
        Shows("Shop.OnCloseButton true", "[MAIN_MENU]");
        Assert.False(Engine.All().OfType<Shop>().Single().gameObject.activeSelf);
    }

    [Fact]
    public void ShopWithTooFewCoinsOrAnUnknownSetSellsNothing()
    {
        Start(coins: 140);
        Tap("MainMenu.OnShopButton");
        Shows("Shop.OnBuyArrowButton 3", "SHOP/RewardedVideo/Message: sprite WatchVideo");
        Assert.Equal((140, 0), (Coins, Arrows));
        Assert.DoesNotContain("RewardedVideo", Tap("Shop.OnCloseButton false"));
        Tap("Shop.OnBuyArrowButton 4");
        Assert.Equal((140, 0), (Coins, Arrows));
    }

    [Fact]
    public void ShopVideoAddsFiftyCoinsAlsoAfterAReloadOrSaysNotAvailable()
    {
        Start(arrows: 1);
        Tap("MainMenu.OnShopButton");
        Tap("Shop.OnRewardedVideoButton");
        Assert.Equal(50, Coins);
        Tap("Shop.OnCloseButton true");
        ToGame();
        Tap("GameController.DamageCastle 100");
        Tap("RewardedVideo.ShowRewardedVideo");
        Tap("GamePlayUI.OnPauseButton");
        Tap("SettingsMenu.OnMenuButton");
        Tap("MainMenu.OnShopButton");
        Shows("Shop.OnRewardedVideoButton", "[SHOP]");
        Assert.Equal(100, Coins);
        ConsoliAds.Instance.rewardedVideoAvailable = false;
        Tap("Shop.OnBuyArrowButton 3");
        Shows("Shop.OnRewardedVideoButton", "Message: sprite VideoNotAvailable");
        Assert.Equal(100, Coins);
    }

    [Fact]
    public void LevelSelectionOpensOnlyUnlockedLevels()
    {
        Start(arrows: 1, level: 3);
        string screen = Tap("MainMenu.OnPlayButton");
        Assert.DoesNotContain("Level3/Lock", screen);
        Assert.Contains("Level4/Lock", screen);
        Shows("LevelSelection.OnLevelButton 4", "[LEVEL_SELECTION]");
        Shows("LevelSelection.OnBackButton", "[MAIN_MENU]");
        PlayerPrefs.SetInt(AppConstants.LEVEL, 2);
        Shows("MainMenu.OnPlayButton", "Level3/Lock");
        Shows("LevelSelection.OnLevelButton 2", "[LOADING]");
    }

    [Fact]
    public void LoadingShowsProgressThenOpensGameplay()
    {
        Start(arrows: 1);
        Tap("MainMenu.OnPlayButton");
        Shows("LevelSelection.OnLevelButton 1", "LOADING/Percent: \"10 %\"");
        Engine.All().OfType<LoadingScreen>().First().async.progress = 0.45f;
        string screen = Tap("");
        Assert.Contains("Percent: \"55 %\"", screen);
        Assert.Contains("Bar: fill 0.45", screen);
        Tap("");
        Tap("");
        Shows("", "[GAME_PLAY]");
    }

    [Fact]
    public void GameplayHealthBarFollowsTheCastleAndPauseOpens()
    {
        Start(arrows: 5);
        Assert.Contains("GAME_PLAY/HealthBar: fill 1", ToGame());
        Shows("GameController.DamageCastle 40", "HealthBar: fill 0.6");
        Shows("GamePlayUI.OnPauseButton", "[PAUSE]");
    }

    [Fact]
    public void GameOverOffersTheVideoContinueOnceAlsoAfterAReload()
    {
        Start(arrows: 1);
        ToGame();
        Tap("GameController.ShootArrow");
        Start(arrows: 1);
        ToGame();
        Shows("GameController.ShootArrow", "GAME_OVER/RewardedVideo/Message: sprite WatchVideo");
        Assert.Equal((0, 0f), (Arrows, Time.timeScale));
        Shows("RewardedVideo.ShowRewardedVideo", "[GAME_PLAY]");
        Assert.Equal(1, Time.timeScale);
        for (int shot = 0; shot < 4; shot++) Shows("GameController.ShootArrow", "[GAME_PLAY]");
        string screen = Tap("GameController.ShootArrow");
        Assert.Contains("[GAME_OVER]", screen);
        Assert.DoesNotContain("RewardedVideo", screen);
    }

    [Fact]
    public void GameOverByTheArmyResumesOnlyAfterAWatchedVideo()
    {
        Start(arrows: 5);
        ToGame();
        Tap("GameController.DamageCastle 100");
        ConsoliAds.Instance.rewardedVideoAvailable = false;
        string screen = Tap("RewardedVideo.ShowRewardedVideo");
        Assert.Contains("[GAME_OVER]", screen);
        Assert.Contains("Message: sprite VideoNotAvailable", screen);
        Assert.DoesNotContain("RewardedVideo", Tap("RewardedVideo.OnCloseButton"));
        Start(arrows: 5);
        ToGame();
        Tap("GameController.DamageCastle 100");
        Shows("RewardedVideo.ShowRewardedVideo", "HealthBar: fill 1");
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void LevelCompleteUnlocksPaysAndGoesToTheNextLevel()
    {
        Start(coins: 10, arrows: 5);
        ToGame();
        Tap("GameController.DamageCastle 37.2");
        Tap("GameController.ShootArrow");
        Shows("GameController.ArmyDefeated", "LEVEL_COMPLETE/Coins: \"62\"");
        Assert.Equal((72, 4, 2), (Coins, Arrows, PlayerPrefs.GetInt(AppConstants.LEVEL)));
        Shows("LevelComplete.OnNextButton", "HealthBar: fill 1");
        Assert.Equal(2, Singleton<GameManager>.Instance.selectedLevel);
    }

    [Fact]
    public void LevelCompleteFromLevelTenOrAReplayUnlocksNothing()
    {
        foreach (int level in new[] { 2, 10 })
        {
            Start(arrows: 5, level: 10);
            ToGame(level);
            Tap("GameController.ArmyDefeated");
            Assert.Equal(10, PlayerPrefs.GetInt(AppConstants.LEVEL));
        }
    }

    [Fact]
    public void SelectionMenuGoesBackOrPlays()
    {
        Start(arrows: 1);
        Shows("UIManager.Show SELECTION_MENU", "[SELECTION_MENU]");
        Shows("SelectionMenu.OnBackButton", "[LEVEL_SELECTION]");
        Tap("UIManager.Show SELECTION_MENU");
        Shows("SelectionMenu.OnPlayButton", "[LOADING]");
    }
}
