/*
 * Offers a timed second chance: a fill bar drains over three seconds, and if the player does not
 * accept, the panel closes and the end-of-jump screen shows.
 */
using UnityEngine;
using System.Collections;

public class SaveMeUI : MonoBehaviour {

    public UI2DSprite sprthanhchay;

	private float savemetime = 3f;

	public void ShowSaveMe()
	{
		gameObject.SetActive(true);
		StopCoroutine("SaveMeRunning");
		StartCoroutine(SaveMeRunning());
	}

	public void HideSaveMe()
	{
		gameObject.SetActive(false);
		GameplayController.instance.IngameUI.ShowDoneJump();
	}
	
	/// <summary>
	/// Accepting plays a video and starts a new game. Deactivating the object also halts its
	/// running coroutines.
	/// </summary>
	public void SaveMe()
	{
		StopCoroutine("SaveMeRunning");
        FindObjectOfType<VideoPlayAddCoins>().PlayVideo(0);
		GameplayController.instance.StartNewGame();
		gameObject.SetActive(false);
			
	}
    IEnumerator SaveMeRunning()
    {
        float timerun = savemetime;
		while(timerun > 0)
		{
			timerun -= Time.deltaTime;
			sprthanhchay.fillAmount = timerun / savemetime;
			yield return new WaitForFixedUpdate();
		}
		HideSaveMe();
		yield return null;
	}
}
