/*
 * Shows a prize by flashing random numbers in a label and then the real value, and credits the
 * coins when OK is pressed. A panel depth of 100 lifts it above other panels, and -1 drops it back
 * after OK.
 */
using UnityEngine;
using System.Collections;

public class RandomRewardUI : MonoBehaviour {

    int prize = 0;

    public UILabel labelReward;
    public GameObject OKButton;

    void OnEnable()
    {
        labelReward.text = "--";
    }

    public void Show(int prize)
    {
        gameObject.GetComponent<UIPanel>().depth = 100;
        this.prize = prize;
        StopCoroutine("AnimationPrize");
        StartCoroutine(AnimationPrize(this.prize));
    }

    public void OK()
    {
        GameData.instance.PlayerCoin += prize;  
        gameObject.GetComponent<UIPanel>().depth = -1;
    }

    IEnumerator AnimationPrize(int prize)
    {
        float t = 0;
        OKButton.SetActive(false);
        float step = 0.1f;
        // t rises by 0.1 until it passes 0.69, giving seven random values 0.05 s apart. The "00"
        // format pads to two digits, so 7 shows as 07.
        while (t < 0.69f)
        {
            t += step;
            labelReward.text = Random.Range(10, 501).ToString("00");
            yield return new WaitForSeconds(0.05f);
        }
        labelReward.text = this.prize.ToString("00");
        OKButton.SetActive(true);
    }
}
