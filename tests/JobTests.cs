/*
 * Drives the game's scenes through text commands and checks what each menu, shop, gameplay and
 * results action leaves visible or stored, along with edge cases such as too few coins, stale day
 * stamps and no network. xUnit builds a new instance for every test, so the constructor runs
 * before each one. It destroys every scene object, clears saved prefs, replaces the config and
 * data singletons and restarts the scenes. Tests act only through Run, and they read results back
 * through Obj, Get, Text and Played, which find objects by exact name.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// One test a job, driven through the scenes that example/ builds, then the rules they rest on.
public class JobTests
{
    /// <summary>
    /// Joins day, month and year with colons and no zero padding. The day-stamp fields append a
    /// count after one more colon, so one video watch today is stored as today + ":1".
    /// </summary>
    static string today = DateTime.Now.Day + ":" + DateTime.Now.Month + ":" + DateTime.Now.Year;

    public JobTests()
    {
        // Destroys from a ToList snapshot, so the loop walks a fixed list while objects are being
        // removed.
        foreach (GameObject g in GameObject.all.ToList())
            UnityEngine.Object.Destroy(g);
        PlayerPrefs.DeleteAll();
        Time.timeScale = 1;
        // Each simulated frame then advances time by the fixed step, so timed waits in the tests
        // cover a known number of frames.
        Time.deltaTime = Time.fixedDeltaTime;
        // Starts every test online. NoInternetHidesVideoButtons overrides this before reloading
        // the menu.
        Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
        GameConfig.instance = new GameConfig();
        GameData.instance = new GameData();
        // Called last, so the scenes start against the fresh prefs, config and data set above.
        Scenes.Start();
    }

    static void Run(string line)
    {
        // Lines in these tests name an object, then a dot, then a method, then optional
        // space-separated arguments, as in "MenuUI.Play 4".
        Scenes.Run(line);
    }

    static GameObject Obj(string name)
    {
        // Single throws when no object or more than one object has the name, so a missing or
        // duplicated object fails the test. Names containing a slash must match as written.
        return GameObject.all.Single(g => g.name == name);
    }

    static T Get<T>(string name = null)
    {
        // Without a name, looks up the object named after the component type, e.g.
        // Get<RandomRewardUI>() finds "RandomRewardUI".
        return Obj(name ?? typeof(T).Name).GetComponent<T>();
    }

    static string Text(string name)
    {
        return Get<UILabel>(name).text;
    }

    static string Played()
    {
        // Returns the name of the most recent sound effect, not the music.
        return SoundManager.instance.effects.lastPlayed.name;
    }

    static void Play(string mapUI)
    {
        // Opens the given map list and plays map 0, which puts the test in a level.
        Run("MapUI." + mapUI);
        Run("MenuUI.Play 0");
    }

    [Fact]
    public void MenuStart()
    {
        Assert.True(ShowAdmob.Instance.bannerShown);
        Assert.Equal("button-sound", Get<UISprite>("soundSpr").spriteName);
        Assert.Equal("title", Played());
        Assert.Equal("1 Player", Text("lb1Play"));
        Assert.True(Obj("buttonViewVideo").activeSelf);
        Assert.Equal("Day 1", Text("lbDay"));
        // Stage 2 makes the reloaded menu open with the map list shown.
        GameConfig.instance.MenuLoadStage = 2;
        Application.LoadLevel("Menu");
        Assert.True(Obj("mapList").activeSelf);
    }

    [Fact]
    public void PlayMap()
    {
        Run("MapUI.ShowMapUI2P");
        Run("MenuUI.Play 4");
        // Map 4 chosen from the two-player list loads the two-player level, and the music source
        // stops.
        Assert.Equal("StickManDiving2P", Application.loadedLevelName);
        Assert.Equal(4, GameConfig.instance.currentMapID);
        Assert.Equal("buttonPlay", Played());
        Assert.False(SoundManager.instance.source.isPlaying);
    }

    [Fact]
    public void SoundOnOff()
    {
        // The first call mutes and swaps the sprite; the second restarts the music.
        Run("MenuUI.Sound");
        Assert.Equal("button-sound-1", Get<UISprite>("soundSpr").spriteName);
        Assert.False(SoundManager.instance.source.isPlaying);
        Run("MenuUI.Sound");
        Assert.True(SoundManager.instance.source.isPlaying);
    }

    [Fact]
    public void ReplayRecording()
    {
        Run("MenuUI.ReplayButton");
        Assert.False(GameConfig.instance.isReplay);
        Assert.True(Obj("replayOff").activeSelf);
    }

    [Fact]
    public void WatchVideoInMenu()
    {
        Run("MenuUI.WatchVideo");
        // The first watch today records a count of 1. With the count set to 4, the next watch
        // hides the button.
        Assert.Equal(today + ":1", GameData.instance.DayWatchVideo);
        Assert.True(Obj("buttonViewVideo").activeSelf);
        GameData.instance.DayWatchVideo = today + ":4";
        Run("MenuUI.WatchVideo");
        Assert.False(Obj("buttonViewVideo").activeSelf);
    }

    [Fact]
    public void MoreGamesAndExit()
    {
        // The console capture must come first, because these commands print "OpenURL …" and "Quit"
        // lines instead of leaving the app.
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        Run("MenuUI.MoreGames");
        Run("MenuUI.Exit");
        Assert.Equal("OpenURL https://play.google.com/store/apps/dev?id=DEVELOPER_ID\nQuit\n", output.ToString());
    }

    [Fact]
    public void SettingsTab()
    {
        Run("MenuUI.ButtonSetting");
        // Each press toggles the tab's x scale between 1 (open) and 0 (hidden).
        Assert.Equal(1, Obj("tab").transform.localScale.x);
        Run("MenuUI.ButtonSetting");
        Assert.Equal(0, Obj("tab").transform.localScale.x);
    }

    [Fact]
    public void RewardReveal()
    {
        Get<RandomRewardUI>().Show(120);
        // OK stays hidden while the reward is revealed; after one second the label shows the
        // amount and OK credits it.
        Assert.False(Obj("OKButton").activeSelf);
        Scenes.Wait(1);
        Assert.Equal("120", Text("labelReward"));
        Run("RandomRewardUI.OK");
        Assert.Equal(120, GameData.instance.PlayerCoin);
    }

    [Fact]
    public void CoinCounter()
    {
        GameData.instance.PlayerCoin = 300;
        // The label counts up over frames, so right after the set it still shows 12 and reaches
        // 300 only after a second.
        Assert.Equal("12", Text("LabelPlayerCoin"));
        Scenes.Wait(1);
        Assert.Equal("300", Text("LabelPlayerCoin"));
        Run("PlayerCoinShow.OpenShopCoin");
        Assert.True(Obj("ShopCoin").activeSelf);
    }

    [Fact]
    public void CoinShop()
    {
        Play("ShowMapUI1P");
        Run("PlayerCoinShow.OpenShopCoin");
        // Opening the shop in a level hides the touch canvas, and closing it restores input. A
        // direct Buy credits its coin amount.
        Assert.False(Obj("touchCanvas").activeSelf);
        Run("ShopCoin.Hide");
        Assert.True(Obj("touchCanvas").activeSelf);
        Run("ShopCoin.Buy 100 0.99");
        Assert.Equal(100, GameData.instance.PlayerCoin);
    }

    [Fact]
    public void BuyCoinPack()
    {
        Run("PlayerCoinShow.OpenShopCoin");
        Run("ShopCoinItem0.Buy");
        Assert.Equal(0, GameData.instance.PlayerCoin);
        Obj("PlayerCoinShow").SetActive(false); // its count-up would play the coin tick over the thanks
        // Completes the pending pack purchase. The 1000 coins are asserted only after one frame
        // has run.
        PurchaseInappHandler.Instance.PayForTest();
        Application.Frame();
        Assert.Equal(1000, GameData.instance.PlayerCoin);
        Assert.Equal("thanks", Played());
    }

    [Fact]
    public void StickmanList()
    {
        Play("ShowMapUI1P");
        Run("IngameUI.LoadSticksList");
        Assert.True(Obj("sticksList").activeSelf);
        Assert.Equal("Fat", Text("Stickman1/stickName"));
        Assert.Equal("Unstable", Text("Stickman1/Jump"));
        Assert.Equal("500", Text("Stickman1/stickPrice"));
        Assert.True(Obj("Stickman1/Lock").activeSelf);
        Assert.Equal("chonnv1", Get<UISprite>("Stickman0/stickIconBG").spriteName);
    }

    [Fact]
    public void ChooseOrBuyStickman()
    {
        Play("ShowMapUI1P");
        GameData.instance.PlayerCoin = 600;
        Run("IngameUI.LoadSticksList");
        // With 600 coins, the first select buys the 500-coin stickman, leaving 100, and unlocks
        // it. The second select equips it and closes the list.
        Run("Stickman1.SelectItem");
        Assert.Equal(100, GameData.instance.PlayerCoin);
        Assert.False(Obj("Stickman1/Lock").activeSelf);
        Run("Stickman1.SelectItem");
        Assert.Equal(1, GameConfig.instance.currentStickmanID);
        Assert.False(Obj("sticksList").activeSelf);
    }

    [Fact]
    public void TrickListChooseOrBuy()
    {
        Play("ShowMapUI1P");
        GameData.instance.PlayerCoin = 300;
        Run("IngameUI.LoadTrickList");
        Assert.Equal("Frontflip Pike", Text("Trick1/tuckName"));
        Assert.True(Obj("Trick1/lockIcon").activeSelf);
        // 300 coins less this trick's price leaves 100. As with stickmen, a second select equips
        // and closes.
        Run("Trick1.SelectItem");
        Assert.Equal(100, GameData.instance.PlayerCoin);
        Run("Trick1.SelectItem");
        Assert.Equal(1, GameConfig.instance.currentTuckID);
        Assert.False(Obj("trickList").activeSelf);
    }

    [Fact]
    public void PauseAndResume()
    {
        Play("ShowMapUI1P");
        Run("PauseGameUI.Show");
        // Pausing stops time and blocks touch. In two-player mode the per-player touch objects are
        // hidden and restored instead.
        Assert.Equal(0, Time.timeScale);
        Assert.False(Obj("touchCanvas").activeSelf);
        Run("PauseGameUI.Hide");
        Assert.True(Obj("touchCanvas").activeSelf);
        Run("IngameUI.BackToSelectMap2P");
        Run("MenuUI.Play 0");
        Run("PauseGameUI.Show");
        Assert.False(Obj("touchPlayer1").activeSelf);
        Run("PauseGameUI.Hide");
        Assert.True(Obj("touchPlayer2").activeSelf);
    }

    [Fact]
    public void SaveMe()
    {
        Play("ShowMapUI1P");
        Run("SaveMeUI.ShowSaveMe");
        // The countdown bar starts below 0.7 fill. Left alone for 2.5 seconds, the panel gives way
        // to the results screen.
        Assert.True(Get<UI2DSprite>("sprthanhchay").fillAmount < 0.7f);
        Scenes.Wait(2.5f);
        Assert.False(Obj("SaveMeUI").activeSelf);
        Assert.True(Obj("UIDoneJump").activeSelf);
        GameplayController.instance.numJump = 3;
        Run("SaveMeUI.ShowSaveMe");
        // Taking the save keeps the player in play and resets the jump count from 3 to 0.
        Run("SaveMeUI.SaveMe");
        Assert.False(Obj("SaveMeUI").activeSelf);
        Assert.False(Obj("UIDoneJump").activeSelf);
        Assert.Equal(0, GameplayController.instance.numJump);
    }

    [Fact]
    public void DiveResults()
    {
        Play("ShowMapUI1P");
        GameplayController.instance.LoadPlayerTuck(5);
        // Starting from fresh data, these arguments are expected to give a "+ 45" flip bonus, 65
        // coins and a best of 5 jumps, with a record badge and fireworks.
        Run("UIDoneJump.Show 5 3 2.5 1 20 30 50");
        Assert.Equal("+ 45", Text("LabelCoinsFlip"));
        Assert.Equal(65, GameData.instance.PlayerCoin);
        Assert.Equal(5, GameData.instance.PlayerBestJumps);
        Assert.True(Obj("RJump").activeSelf);
        Assert.Contains(GameObject.all, g => g.name == "Firework");
        Assert.True(Obj("ButtonReplay").activeSelf);
        GameConfig.instance.isReplay = false;
        // With isReplay cleared, the results screen hides the replay button.
        Run("UIDoneJump.Show 1 5 1 2.5 0 0 50");
        Assert.False(Obj("ButtonReplay").activeSelf);
    }

    [Fact]
    public void ResultsButtons()
    {
        Play("ShowMapUI1P");
        Run("UIDoneJump.Show 1 0 0 0 0 0 50");
        // The video grants the 50 coins passed to Show and then hides its button.
        Run("UIDoneJump.ViewVideo");
        Assert.Equal(50, GameData.instance.PlayerCoin);
        Assert.False(Obj("ViewVideoButton").activeSelf);
        Run("UIDoneJump.SelectNewStickman");
        Assert.DoesNotContain(GameObject.all, g => g.name == "Firework");
        Assert.True(Obj("sticksList").activeSelf);
        Run("UIDoneJump.BackToMenu");
        Assert.True(Obj("confirmExit").activeSelf);
        Run("UIDoneJump.ShowListMap");
        // ShowListMap and Play2PMode set stages 1 and 2. Playing map 0 from stage 2 loads the
        // two-player level.
        Assert.Equal(1, GameConfig.instance.MenuLoadStage);
        Run("MenuUI.Play 0");
        Run("UIDoneJump.Play2PMode");
        Assert.Equal(2, GameConfig.instance.MenuLoadStage);
        Run("MenuUI.Play 0");
        Assert.Equal("StickManDiving2P", Application.loadedLevelName);
    }

    [Fact]
    public void Labels2P()
    {
        Play("ShowMapUI2P");
        Assert.Equal("Time left", Text("lbTimeLeft"));
        Assert.Equal("Collected", Text("Ingame2PUILang/lbCollected"));
    }

    [Fact]
    public void Results2P()
    {
        Play("ShowMapUI2P");
        // With 10 as the last argument, the test expects 13 coins and a player-one total of
        // "+1.5". Player-one touch is blocked on this screen.
        Run("UIDoneJump2P.Show A 2 3 B 1 4 10");
        Assert.Equal("+1.5", Text("lbP1Total"));
        Assert.Equal(13, GameData.instance.PlayerCoin);
        Assert.False(Obj("touchPlayer1").activeSelf);
        Run("UIDoneJump2P.Play1PMode");
        Run("IngameUI.ConfirmExitYes");
        Assert.Equal(1, GameConfig.instance.MenuLoadStage);
        Run("MenuUI.Play 0");
        Assert.Equal("StickManDiving", Application.loadedLevelName);
    }

    [Fact]
    public void VideoLimitAndDailyBonusByDay()
    {
        // Same-day stamps at these counts keep the video button and the daily bonus hidden.
        GameData.instance.DayWatchVideo = today + ":5";
        GameData.instance.CurrentDailyBonus = today + ":3";
        Application.LoadLevel("Menu");
        Assert.False(Obj("buttonViewVideo").activeSelf);
        Assert.False(Obj("DailyBonusUI").activeSelf);
        // Stamps from a past day reset both counts to 0 on load. The day label reads Day 6 after a
        // stored bonus count of 5.
        GameData.instance.DayWatchVideo = "1:1:2020:5";
        GameData.instance.CurrentDailyBonus = "1:1:2020:5";
        Application.LoadLevel("Menu");
        Assert.True(Obj("buttonViewVideo").activeSelf);
        Assert.Equal(today + ":0", GameData.instance.DayWatchVideo);
        Assert.Equal("Day 6", Text("lbDay"));
        Assert.Equal(today + ":0", GameData.instance.CurrentDailyBonus);
    }

    [Fact]
    public void TooFewCoinsBuyNothing()
    {
        Play("ShowMapUI1P");
        // 100 coins is below both the stickman and the trick price, so coins and ownership stay
        // unchanged.
        GameData.instance.PlayerCoin = 100;
        Run("IngameUI.LoadSticksList");
        Run("Stickman1.SelectItem");
        Run("IngameUI.LoadTrickList");
        Run("Trick1.SelectItem");
        Assert.Equal(100, GameData.instance.PlayerCoin);
        Assert.False(GameData.instance.CheckHasStickman(1));
        Assert.False(GameData.instance.CheckHasTuck(1));
        Assert.True(Obj("Trick1/lockIcon").activeSelf);
    }

    [Theory]
    [InlineData(3, "Unstable", "Normal")]
    [InlineData(4, "Leaping", "Bloody fast")]
    [InlineData(6, "Leaping", "Bloody fast")]
    [InlineData(7, "Athletic", "Sluggish")]
    public void StickmanWordsAtBounds(int value, string jump, string rotate)
    {
        Play("ShowMapUI1P");
        // The jump and rotate values are set equal. The cases check that 3, 4, 6 and 7 fall on the
        // expected sides of each word band.
        Get<StickmanItem>("Stickman0").SetItem(0, "Simple", 0, value, value, "");
        Assert.Equal(jump, Text("Stickman0/Jump"));
        Assert.Equal(rotate, Text("Stickman0/Rotate"));
    }

    [Fact]
    public void NoInternetHidesVideoButtons()
    {
        // With no network, both the menu video button and the two-player results video button stay
        // hidden.
        Application.internetReachability = NetworkReachability.NotReachable;
        Application.LoadLevel("Menu");
        Assert.False(Obj("buttonViewVideo").activeSelf);
        Play("ShowMapUI2P");
        Run("UIDoneJump2P.Show A 0 0 B 0 0 0");
        Assert.False(Obj("viewVideoButton").activeSelf);
    }

    [Fact]
    public void DestroyedControllerIsNotFoundAfterSceneChange()
    {
        Play("ShowMapUI1P");
        Run("IngameUI.BackToSelectMap2P");
        Run("MenuUI.Play 0");
        // After the scene change the old gameplay controller is gone, yet the shop still hides and
        // restores two-player touch.
        Assert.True(GameplayController.instance == null);
        Run("PlayerCoinShow.OpenShopCoin");
        Assert.False(Obj("touchPlayer1").activeSelf);
        Run("ShopCoin.Hide");
        Assert.True(Obj("touchPlayer1").activeSelf);
    }
}
