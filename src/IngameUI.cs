/*
 * Drives the in-game panels: the end-of-jump summary, the stickman and trick lists, and the exit
 * confirmation. The lists fill their items from static tables by position: stickman i takes
 * stickmanNames[i] and row i of stickmanStats, and trick i takes its name and Tuck(i)'s coin
 * bonus. Every way out resets the time scale and sets GameConfig.MenuLoadStage before loading
 * Menu, which tells the menu whether to open at the title or at a map list.
 */
using UnityEngine;

public class IngameUI : MonoBehaviour
{
    static string[] stickmanNames = { "Simple", "Fat", "Zombie", "Female", "Bodybuilder", "Businessman", "Worker", "Firefighter", "Mummy", "Santa", "Farmer", "Student" };
    // difficulty (0 easy, 1 medium, 2 hard), jump, rotate of each stickman
    static int[,] stickmanStats = { { 0, 5, 5 }, { 1, 3, 8 }, { 2, 2, 7 }, { 0, 6, 3 }, { 1, 8, 6 }, { 1, 4, 5 }, { 0, 5, 4 }, { 1, 7, 5 }, { 2, 3, 9 }, { 2, 4, 8 }, { 0, 6, 6 }, { 0, 5, 2 } };
    static string[] trickNames = { "Frontflip", "Frontflip Pike", "Reverse Frontflip", "Reverse Frontflip Pike", "Backflip", "Backflip Pike", "Layout Backflip", "Reverse Backflip", "Reverse Backflip Pike", "X-Out", "Grab", "Candle", "Straight Dive", "Bomb", "Gainer", "Gainer Pike", "Reverse Gainer", "Reverse Gainer Pike", "Russian", "Russian Pike", "Reverse Russian", "Reverse Russian Pike" };

    public UIDoneJump doneJump;
    public SaveMeUI saveMe;
    public GameObject sticksList;
    public GameObject trickList;
    public GameObject confirmExit;
    public StickmanItem[] stickmanItems;
    public TrickItem[] trickItems;

    public int coinsPerFlip = 10;
    public int videoCoin = 50;
    int exitStage;

    public void ShowDoneJump()
    {
        GameplayController gc = GameplayController.instance;
        // Flip coins are numFlip times coinsPerFlip, rounded: 3.5 flips at 10 each give 35.
        doneJump.Show(gc.numJump, GameData.instance.PlayerBestJumps, gc.numFlip, GameData.instance.PlayerBestFlips, gc.coinsCollected, Mathf.RoundToInt(gc.numFlip * coinsPerFlip), videoCoin);
    }

    public void LoadSticksList()
    {
        sticksList.SetActive(true);
        for (int i = 0; i < stickmanItems.Length; i++)
            stickmanItems[i].SetItem(i, stickmanNames[i], stickmanStats[i, 0], stickmanStats[i, 1], stickmanStats[i, 2], string.Empty);
    }

    public void HideSticksList()
    {
        sticksList.SetActive(false);
    }

    public void LoadTrickList()
    {
        trickList.SetActive(true);
        for (int i = 0; i < trickItems.Length; i++)
            trickItems[i].SetItem(i, trickNames[i], "Coins x" + new Tuck(i).coinBonusTuck, 0);
    }

    public void HideTrickList()
    {
        trickList.SetActive(false);
    }

    public void BackToSelectMap1P()
    {
        BackToMenu(1);
    }

    public void BackToSelectMap2P()
    {
        BackToMenu(2);
    }

    // stage: 0 title, 1 and 2 the map lists
    public void ShowConfirmExit(int stage)
    {
        // Kept for ConfirmExitYes, so the stage is used only if the player confirms.
        exitStage = stage;
        confirmExit.SetActive(true);
    }

    public void ConfirmExitYes()
    {
        BackToMenu(exitStage);
    }

    public void ConfirmExitNo()
    {
        confirmExit.SetActive(false);
    }

    void BackToMenu(int stage)
    {
        // Time scale is global, so it is restored before leaving and a scale changed during play
        // does not carry into the menu.
        Time.timeScale = 1.0f;
        GameConfig.instance.MenuLoadStage = stage;
        AutoFade.LoadLevel("Menu", 0.5f, 0, Color.clear);
    }
}
