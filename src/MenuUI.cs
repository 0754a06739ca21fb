/*
 * Drives the main menu. On Awake it sets up the banner, the sound, the language and which panel
 * opens first, then checks two day-stamped counters kept in GameData: one limits video watches per
 * day and one steps a daily bonus. Button handlers start a one- or two-player level, toggle the
 * sound and replay settings, open recordings, or slide the settings tab. Both counters are strings
 * of the form day:month:year:count, and Awake rewrites the video one with today's date before
 * WatchVideo reads it.
 */
using System;
using UnityEngine;

public class MenuUI : MonoBehaviour
{
    public UISprite soundSpr;

    GameConfig gConfig;
    GameData gData;

    public MenuUILang menuLang;

    public MapUI MapUI;

    public GameObject buttonViewVideo;

    public DailyBonusUI dbonusUI;

    private int coinCount;

    public GameObject buttonReplay;

    public TweenScale tab;
    bool isFull;

    void Awake()
    {

        gConfig = GameConfig.instance;
        gData = GameData.instance;
        ShowAdmob.Instance.showBanner();
        if (gConfig.isSound)
            soundSpr.spriteName = "button-sound";
        else
            soundSpr.spriteName = "button-sound-1";
        
        menuLang.ShowLabel(gConfig.Language);
        // MenuLoadStage picks the screen: 0 plays the title voice, 1 opens the one-player map and
        // 2 opens the two-player map; any other value opens neither.
        switch (gConfig.MenuLoadStage)
        {
            case 0:
                SoundManager.instance.ReadTitle();
                break;
            case 1:
                MapUI.ShowMapUI1P();
                break;
            case 2:
                MapUI.ShowMapUI2P();
                break;
        }
        SoundManager.instance.OnBGMusic();


        // check prize
        int ds = int.Parse(gData.DayWatchVideo.Split(':')[0]);
        int ms = int.Parse(gData.DayWatchVideo.Split(':')[1]);
        int ys = int.Parse(gData.DayWatchVideo.Split(':')[2]);
        int cs = int.Parse(gData.DayWatchVideo.Split(':')[3]);
        DateTime last = new DateTime(ys, ms, ds);
        DateTime today = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);
        if (today == last)
        {
            if (cs >= 5)
                buttonViewVideo.SetActive(false);
        }
        else if (today > last)
            cs = 0;
        buttonViewVideo.SetActive(cs < 5);
        // Writing today's date back means later WatchVideo calls count against today.
        gData.DayWatchVideo = today.Day + ":" + today.Month + ":" + today.Year + ":" + cs;
        // Reapplies the stored sound flag to the sprite and the music, and also stops the effect
        // source when sound is off.
        if (gConfig.isSound)
        {
            Debug.Log("sound on");
            gConfig.isSound = true;
            soundSpr.spriteName = "button-sound";
            SoundManager.instance.OnBGMusic();

        }
        else
        {
            Debug.Log("sound off");
            gConfig.isSound = false;
            soundSpr.spriteName = "button-sound-1";
            SoundManager.instance.source.Stop();
            SoundManager.instance.OffBGMusic();
        }
        // The button's first child is shown only while replay is off.
        if (gConfig.isReplay)
        {
            gConfig.isReplay = true;
            buttonReplay.transform.GetChild(0).gameObject.SetActive(false);
        }
        else
        {
            gConfig.isReplay = false;
            buttonReplay.transform.GetChild(0).gameObject.SetActive(true);
        }


        // check daily bonus
        int dd = int.Parse(gData.CurrentDailyBonus.Split(':')[0]);
        int md = int.Parse(gData.CurrentDailyBonus.Split(':')[1]);
        int yd = int.Parse(gData.CurrentDailyBonus.Split(':')[2]);
        int cd = int.Parse(gData.CurrentDailyBonus.Split(':')[3]);
        DateTime date = new DateTime(yd, md, dd);
        Debug.Log(today.ToString());
        Debug.Log(date.ToString());
        if (today > date)
        {
            dbonusUI.Show(cd);
            cd += 1;
            if (cd > 5) cd = 0;
            gData.CurrentDailyBonus = today.Day + ":" + today.Month + ":" + today.Year + ":" + cd;
        }
        gData.CheckInternet(buttonViewVideo);
    }

    /// <summary>
    /// id becomes the current map. The load stage that opened the map decides which mode's scene
    /// loads, and stage 0 loads nothing.
    /// </summary>
    public void Play(int id)
    {
        SoundManager.instance.ButtonPlayer();
        gConfig.currentMapID = id;
        GameData.instance.PrevLoad = LoadType.MenuGame;
        if (gConfig.MenuLoadStage == 1)
            Play1P();
        else if (gConfig.MenuLoadStage == 2)
            Play2P();
    }

    /// <summary>
    /// Time scale is restored to 1 before loading, so a paused state does not carry into the level.
    /// </summary>
    public void Play1P()
    {
        SoundManager.instance.OffBGMusic();
        Time.timeScale = 1.0f;
        GameData.instance.LoadType = LoadType.OnePlayer;
        AutoFade.LoadLevel("StickManDiving", 0.5f, 0, Color.clear);
    }

    public void Play2P()
    {
        SoundManager.instance.OffBGMusic();
        Time.timeScale = 1.0f;
        GameData.instance.LoadType = LoadType.TwoPlayers;
        AutoFade.LoadLevel("StickManDiving2P", 0.5f, 0, Color.clear);
    }

    public void Replay()
    {

        Everyplay.Show();
    }


    /// <summary>
    /// Counts one more watch for today and hides the button on the fifth one.
    /// </summary>
    public void WatchVideo()
    {
        int cs = int.Parse(gData.DayWatchVideo.Split(':')[3]);
        DateTime today = DateTime.Now;
        cs += 1;
        FindObjectOfType<VideoPlayAddCoins>().PlayVideo(0);
        if (cs >= 5)
        {
            buttonViewVideo.SetActive(false);
        }
        gData.DayWatchVideo = today.Day + ":" + today.Month + ":" + today.Year + ":" + cs;
    }
    public void Sound()
    {
        if (gConfig.isSound == true)
        {
            gConfig.isSound = false;
            soundSpr.spriteName = "button-sound-1";
            SoundManager.instance.source.Stop();
            SoundManager.instance.OffBGMusic();
        }
        else
        {
            gConfig.isSound = true;
            soundSpr.spriteName = "button-sound";
            SoundManager.instance.OnBGMusic();

        }
    }

    public void ReplayButton()
    {
        if (gConfig.isReplay == true)
        {
            gConfig.isReplay = false;
            buttonReplay.transform.GetChild(0).gameObject.SetActive(true);
        }
        else
        {
            gConfig.isReplay = true;
            buttonReplay.transform.GetChild(0).gameObject.SetActive(false);
        }
    }
    public void MoreGames()
    {
        Application.OpenURL("https://play.google.com/store/apps/dev?id=DEVELOPER_ID");
    }
    public void Exit()
    {
        Application.Quit();
    }

    /// <summary>
    /// isFull tracks which way the settings tab last played, so each press plays the tween the
    /// other way.
    /// </summary>
    public void ButtonSetting()
    {
        tab.enabled = true;
        if (isFull)
        {
            isFull = false;
            tab.PlayReverse();
        }
        else
        {
            isFull = true;
            tab.PlayForward();
        }
    }
	



}
