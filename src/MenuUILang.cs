/*
 * Puts the chosen language's text on the one- and two-player labels, the language being an index
 * into MultiLanguage's arrays.
 */
using UnityEngine;

public class MenuUILang : MonoBehaviour
{
    public UILabel lb1Play;
    public UILabel lb2Play;

    public void ShowLabel(int language)
    {
        lb1Play.text = MultiLanguage.MENU_1PLAY[language];
        lb2Play.text = MultiLanguage.MENU_2PLAY[language];
    }
}
