/*
 * Adds the given coins once the rewarded video reports that it was watched.
 */
using UnityEngine;

public class VideoPlayAddCoins : MonoBehaviour
{
    public void PlayVideo(int coins)
    {
        ShowAdmob.Instance.ShowRewardedVideo(() => GameData.instance.PlayerCoin += coins);
    }
}
