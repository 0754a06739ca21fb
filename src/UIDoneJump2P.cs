/*
 * Shows the two-player results: each player's flips and entry scores, a total worth 0.3 of their
 * sum, and the coins collected, all credited to the shared coin balance. The remaining handlers
 * pass a number to the in-game UI's exit confirmation or replay the last recording.
 */
using UnityEngine;

public class UIDoneJump2P : MonoBehaviour {

    public UILabel lbP1Name;
    public UILabel lbP1Flips;
    public UILabel lbP1Entry;
    public UILabel lbP1Total;
    public UILabel lbP2Name;
    public UILabel lbP2Flips;
    public UILabel lbP2Entry;
    public UILabel lbP2Total;
    public UILabel lbCollected;
    public GameObject ButtonReplay; 
    public GameObject viewVideoButton;

    public void Show(string p1Name, float p1Flips, float p1Entry, string p2Name, float p2Flips, float p2Entry, int collected)
    {
        GameData.instance.CheckInternet(viewVideoButton);
        GameplayController2P.instance.HideAllTouch();
        lbP1Name.text = p1Name;
        lbP1Flips.text = p1Flips + "";
        lbP1Entry.text = p1Entry + "";
        // Totals are shown to one decimal place; 10 flips and 8 entry give 5.4.
        float total1 = (p1Flips + p1Entry) * 0.3f;
        lbP1Total.text = "+" + total1.ToString("0.0");
        lbP2Name.text = p2Name;
        lbP2Flips.text = p2Flips + "";
        lbP2Entry.text = p2Entry + "";
        float total2 = (p2Flips + p2Entry) * 0.3f;

        Debug.Log("t1: " + total1 + "t2: " + total2);

        // Rounding applies to the whole sum, so 5.4 + 3.0 + 12 collected credits 20.
        GameData.instance.PlayerCoin += Mathf.RoundToInt(total1 + total2 + collected);
        lbP2Total.text = "+" + total2.ToString("0.0");
        lbCollected.text = "+" + collected;
        gameObject.SetActive(true);


        if (GameConfig.instance.isReplay == true)
        {
            ButtonReplay.SetActive(true);
        }
        else
        {
            ButtonReplay.SetActive(false);
        }

        // Re-laying out the grid closes the gap left when the replay button is hidden.
        ButtonReplay.transform.parent.GetComponent<UIGrid>().enabled = true;
        ButtonReplay.transform.parent.GetComponent<UIGrid>().Reposition();
    }

    public void Play1PMode()
    {
        GameplayController2P.instance.ingameUI.ShowConfirmExit(1);

    }

    public void ShowMap2P()
    {
        GameplayController2P.instance.ingameUI.ShowConfirmExit(2);

    }

    public void ShowEveryPlayPrevious()
    {
        if (Everyplay.IsSupported())
        {
            Everyplay.PlayLastRecording();
        }
    }
}
