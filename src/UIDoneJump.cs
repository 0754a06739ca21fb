/*
 * Shows the one-player results screen after a jump. Show fills in the scores, credits the
 * collected and flip coins, records new bests and celebrates them with fireworks. The other
 * handlers pass control to IngameUI or the gameplay controller to replay, switch modes, return to
 * the menu, or watch a video for extra coins.
 */
using UnityEngine;
using System.Collections;

public class UIDoneJump : MonoBehaviour {

    public IngameUI ingameUI;

    public UILabel LabelNumJump;
    public UILabel LabelBestJump;
    public UILabel LabelNumFlip;
    public UILabel LabelBestFlip;
    public UILabel LabelCoinsCollected;
    public UILabel LabelCoinsFlip;
    public UILabel LabelCoinsForVideo;
    public UILabel LabelOtherMode;
    int nextVideoCoin = 0;

    public GameObject RJump;
    public GameObject RFlips;
    public GameObject ViewVideoButton;
    public GameObject ButtonReplay;

	/// <summary>
	/// coinsFlip is scaled by the current trick's coin bonus and rounded, and that scaled amount is
	/// both shown and credited. For example, 20 flip coins with a 1.5 bonus gives 30.
	/// </summary>
	public void Show(int numJump, int bestJump, float numFlip, float bestFlip, int coinsCollected, int coinsFlip, int videoCoin)
    {
        coinsFlip = Mathf.RoundToInt(coinsFlip * GameplayController.instance.ControlStickman.currentTuck.coinBonusTuck);
        //Show values
        LabelNumJump.text = numJump + "";
        LabelBestJump.text = bestJump + "";
        LabelNumFlip.text = numFlip + "";
        LabelBestFlip.text = bestFlip + "";
        LabelCoinsCollected.text = "+ " + coinsCollected;
        LabelCoinsFlip.text = "+ " + coinsFlip;

        GameData.instance.PlayerCoin += coinsFlip + coinsCollected;

        LabelCoinsForVideo.text = "+ " + videoCoin;
        nextVideoCoin = videoCoin;
        LabelOtherMode.text = MultiLanguage.MENU_2PLAY[GameConfig.instance.Language];
        RJump.SetActive(false);
        RFlips.SetActive(false);
        ViewVideoButton.SetActive(true);

        gameObject.SetActive(true);



        // Toggling the replay button changes the grid's children, so the grid is re-enabled and
        // repositioned to close the gap.
        if (GameConfig.instance.isReplay == true)
        {
            ButtonReplay.SetActive(true);
        }
        else
        {
            ButtonReplay.SetActive(false);
        }

        ButtonReplay.transform.parent.GetComponent<UIGrid>().enabled = true;
        ButtonReplay.transform.parent.GetComponent<UIGrid>().Reposition();



        // New values are compared with the bests passed in before those are saved, so a tie is not
        // a record. Jump and flip records are tracked separately.
        if (numJump > bestJump || numFlip > bestFlip)
        {
            StartCoroutine(ShowFireWorks());
            SoundManager.instance.Best();
        }
        if (numJump > bestJump)
        {
            GameData.instance.PlayerBestJumps = numJump;
            RJump.SetActive(true);
            
        }
        if (numFlip > bestFlip)
        {
            GameData.instance.PlayerBestFlips = numFlip;
            RFlips.SetActive(true);
            
        }
     }

    IEnumerator ShowFireWorks()
    {
        Debug.Log("show fireworks");
        // Fires 7 to 11 bursts half a second apart, spread across the camera width and between 0.5
        // and 1.25 orthographic sizes above its centre. For example, size 5 places them 2.5 to
        // 6.25 units up.
        int numFireworks = Random.Range(7, 12);
        float camOrtho = GameplayController.instance.camera.GetComponent<Camera>().orthographicSize;
        Vector2 camPos = GameplayController.instance.camera.transform.position;
        for (int i = 0; i < numFireworks; i++)
        {
            GameplayController.instance.ShowFireworks(new Vector3(camPos.x + Random.Range(-camOrtho, camOrtho), camPos.y + Random.Range(camOrtho * 0.5f, camOrtho * 1.25f), 0));
            SoundManager.instance.Fireworks();
            yield return new WaitForSeconds(0.5f);
        }
    }

    void OnDisable()
    {
        StopCoroutine("ShowFireWorks");
        GameplayController.instance.ClearFireworks();
    }
	
    /// <summary>
    /// The video pays the amount set by the last Show. Hiding the button allows one view per
    /// results screen, and Show turns it back on.
    /// </summary>
    public void ViewVideo()
    {
        FindObjectOfType<VideoPlayAddCoins>().PlayVideo(nextVideoCoin);
        ViewVideoButton.SetActive(false);
    }

    public void Replay()
    {
        GameplayController.instance.StartNewGame();
    }

    public void Play2PMode()
    {
        Debug.Log("show"); 
        ingameUI.BackToSelectMap2P();
    }

    public void BackToMenu()
    {
        ingameUI.ShowConfirmExit(0);
    }

    public void ShowListMap()
    {

        ingameUI.BackToSelectMap1P();
    }

    public void ShowEveryPlayPrevious()
    {
        if (Everyplay.IsSupported())
        {
            Everyplay.PlayLastRecording();
        }
    }

    /// <summary>
    /// Starts a new game first, then opens the stickman list over it.
    /// </summary>
    public void SelectNewStickman()
    {
        Replay();
        ingameUI.LoadSticksList();
    }
}
