/*
 * Shares settings through one static instance. The menu stage and map ID live only in memory,
 * while sound, replay, language, stickman and trick go straight to PlayerPrefs on each access and
 * so last between runs. Sound and replay default to on, and any stored value but 1 reads as off.
 */
using UnityEngine;

public class GameConfig
{
    public static GameConfig instance = new GameConfig();

    // 0 title, 1 map list for one player, 2 map list for two
    public int MenuLoadStage;
    public int currentMapID;

    public bool isSound
    {
        get { return PlayerPrefs.GetInt("isSound", 1) == 1; }
        set { PlayerPrefs.SetInt("isSound", value ? 1 : 0); }
    }

    public bool isReplay
    {
        get { return PlayerPrefs.GetInt("isReplay", 1) == 1; }
        set { PlayerPrefs.SetInt("isReplay", value ? 1 : 0); }
    }

    // index of MultiLanguage's texts, 0 English
    public int Language
    {
        get { return PlayerPrefs.GetInt("Language", 0); }
    }

    public int currentStickmanID
    {
        get { return PlayerPrefs.GetInt("currentStickmanID", 0); }
        set { PlayerPrefs.SetInt("currentStickmanID", value); }
    }

    public int currentTuckID
    {
        get { return PlayerPrefs.GetInt("currentTuckID", 0); }
        set { PlayerPrefs.SetInt("currentTuckID", value); }
    }
}
