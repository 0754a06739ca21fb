// Stand-in for the AdMob ad service: a banner shown or not, and a rewarded video reported watched at once.
using UnityEngine;

public class ShowAdmob
{
    public static ShowAdmob Instance = new ShowAdmob();
    public bool bannerShown;

    public void showBanner()
    {
        bannerShown = true;
    }

    public void hideBanner()
    {
        bannerShown = false;
    }

    public void ShowRewardedVideo(System.Action watched)
    {
        Debug.Log("Admob: rewarded video watched");
        watched();
    }
}
