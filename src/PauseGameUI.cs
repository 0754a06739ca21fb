/*
 * Pauses and resumes play by setting time scale to 0 or 1 and swapping the pause popup with the
 * pause button. Touch input is hidden on pause and restored on resume for whichever gameplay
 * controller exists, with the one-player controller checked first.
 */
using UnityEngine;

public class PauseGameUI : MonoBehaviour {

    public GameObject PopUp;
    public GameObject ButtonPause;
    public void Show()
    {
        Time.timeScale = 0.0f;
        if (GameplayController.instance != null)
        {
            GameplayController.instance.HideTouchCanvas();
        }
        else if (GameplayController2P.instance != null)
        {
            GameplayController2P.instance.HideAllTouch();
        }
        PopUp.SetActive(true);
        ButtonPause.SetActive(false);
    }
    public void Hide()
    {
        PopUp.SetActive(false);
        ButtonPause.SetActive(true);
        if (GameplayController.instance != null)
        {
            GameplayController.instance.ShowTouchCanvas();
        }
        else if (GameplayController2P.instance != null)
        {
            GameplayController2P.instance.ShowAllTouch();
        }
        Time.timeScale = 1.0f;
    }
	
}
