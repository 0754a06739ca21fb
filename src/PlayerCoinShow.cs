/*
 * Shows the player's coin total and animates the label when the total changes.
 */
using UnityEngine;
using System.Collections;

public class PlayerCoinShow : MonoBehaviour {

    public UILabel LabelPlayerCoin;

    void OnEnable()
    {
        UpdatePlayerCoin(GameData.instance.PlayerCoin, GameData.instance.PlayerCoin);
    }

    /// <summary>
    /// Equal values set the label at once. Otherwise the coroutine counts up, and a lower new value
    /// is simply shown.
    /// </summary>
    public void UpdatePlayerCoin(long oldCoin, long newCoin)
    {
        if (oldCoin == newCoin)
        {
            LabelPlayerCoin.text = newCoin + "";
            return;
        }
        StopCoroutine("CoinUpdateAnimation");
        StartCoroutine(CoinUpdateAnimation(oldCoin, newCoin));
    }

    /// <summary>
    /// The step is about the difference times the frame time times 2, and at least 1. For example,
    /// 1000 coins at 0.02 s gives 40 per fixed update. The last step can pass newCoin, so the exact
    /// value is set at the end.
    /// </summary>
    IEnumerator CoinUpdateAnimation(long oldCoin, long newCoin)
    {
        long space = newCoin - oldCoin;
        long step = Mathf.RoundToInt(space * Time.deltaTime * 2f);
        if (step < 1) step = 1;
        while (oldCoin < newCoin)
        {
            oldCoin += step;
            SoundManager.instance.CoinTick();
            LabelPlayerCoin.text = oldCoin + "";
            yield return new WaitForFixedUpdate();
        }
        LabelPlayerCoin.text = newCoin + "";
        yield return null;
    }

    public void OpenShopCoin()
    {
        ShopCoin.instance.Show();
    }
}
