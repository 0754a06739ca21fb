/*
 * Fills the fixed labels of the two-player in-game screen with text for one language, by indexing
 * each MultiLanguage string array with the same language number. Both player columns and both
 * touch sides get the same strings.
 */
using UnityEngine;

public class Ingame2PUILang : MonoBehaviour {

    public UILabel lbTimeLeft;
    public UILabel lbSec;
    public UILabel lbTouchSide1;
    public UILabel lbTouchSide2;
    public UILabel lb1Flip;
    public UILabel lb1Entry;
    public UILabel lb1Total;
    public UILabel lb2Flip;
    public UILabel lb2Entry;
    public UILabel lb2Total;
    public UILabel lbCollected;
    public UILabel lbViewVideo;
    public UILabel lb1p;
    public UILabel lbTitle2p;

    /// <summary>
    /// language must be a valid index into every MultiLanguage array used here; an out-of-range
    /// value throws before the remaining labels are set.
    /// </summary>
    public void ShowLabel(int language)
    {
        lbTimeLeft.text = MultiLanguage.UI2P_TIMELEFT[language];
        lbSec.text = MultiLanguage.UI2P_SEC[language];
        lb1Flip.text = MultiLanguage.INGAME_FLIPS[language];
        lb1Entry.text = MultiLanguage.UI2P_ENTRY[language];
        lb1Total.text = MultiLanguage.UI2P_TOTALPOINTS[language];
        lb2Flip.text = MultiLanguage.INGAME_FLIPS[language];
        lb2Entry.text = MultiLanguage.UI2P_ENTRY[language];
        lb2Total.text = MultiLanguage.UI2P_TOTALPOINTS[language];
        lbCollected.text = MultiLanguage.INGAME_COLLECTED[language];
        lbViewVideo.text = MultiLanguage.INGAME_VIEW_VIDEO[language];
        lb1p.text = MultiLanguage.MENU_1PLAY[language];
        lbTitle2p.text = MultiLanguage.UI2P_UI2PTITLE[language];
        lbTouchSide1.text = MultiLanguage.UI2P_TOUCH[language];
        lbTouchSide2.text = MultiLanguage.UI2P_TOUCH[language];
    }

}
