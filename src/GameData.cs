/*
 * Keeps the player's progress in PlayerPrefs behind one static instance: coins, best results, the
 * date strings of the video and daily bonus, and which stickmen and tricks are owned. Setting
 * PlayerCoin also hands the old and new totals to the active PlayerCoinShow, so the display
 * follows every change. Prices grow in steps with the ID, and ownership is stored under the kind
 * followed by the ID.
 */
using UnityEngine;

public class GameData
{
    public static GameData instance = new GameData();

    public LoadType PrevLoad;
    public LoadType LoadType;

    public int PlayerCoin
    {
        get { return PlayerPrefs.GetInt("PlayerCoin", 0); }
        set
        {
            // Read before the store so the display gets both totals: 100 raised by 50 passes 100
            // and 150.
            int oldCoin = PlayerCoin;
            PlayerPrefs.SetInt("PlayerCoin", value);
            PlayerCoinShow coinShow = Object.FindObjectOfType<PlayerCoinShow>();
            if (coinShow != null)
                coinShow.UpdatePlayerCoin(oldCoin, value);
        }
    }

    public int PlayerBestJumps
    {
        get { return PlayerPrefs.GetInt("PlayerBestJumps", 0); }
        set { PlayerPrefs.SetInt("PlayerBestJumps", value); }
    }

    public float PlayerBestFlips
    {
        get { return PlayerPrefs.GetFloat("PlayerBestFlips", 0); }
        set { PlayerPrefs.SetFloat("PlayerBestFlips", value); }
    }

    // "day:month:year:count"
    public string DayWatchVideo
    {
        get { return PlayerPrefs.GetString("DayWatchVideo", "1:1:2000:0"); }
        set { PlayerPrefs.SetString("DayWatchVideo", value); }
    }

    public string CurrentDailyBonus
    {
        get { return PlayerPrefs.GetString("CurrentDailyBonus", "1:1:2000:0"); }
        set { PlayerPrefs.SetString("CurrentDailyBonus", value); }
    }

    public void CheckInternet(GameObject button)
    {
        if (Application.internetReachability == NetworkReachability.NotReachable)
            button.SetActive(false);
    }

    public int GetStickmanPrice(int id)
    {
        // Stickman 3 costs 1500, and ID 0 costs nothing.
        return id * 500;
    }

    public bool CheckHasStickman(int id)
    {
        return Owned("Stickman", id);
    }

    public void UnlockStickman(int id)
    {
        PlayerPrefs.SetInt("Stickman" + id, 1);
    }

    public int GetTuckPrice(int id)
    {
        return id * 200;
    }

    public bool CheckHasTuck(int id)
    {
        return Owned("Tuck", id);
    }

    public void UnlockTuck(int id)
    {
        PlayerPrefs.SetInt("Tuck" + id, 1);
    }

    // the first stickman and the first trick are owned from the start
    bool Owned(string kind, int id)
    {
        // A stored 1 means owned and any other value means not owned; with no key, only ID 0
        // counts as owned.
        return PlayerPrefs.GetInt(kind + id, id == 0 ? 1 : 0) == 1;
    }
}
