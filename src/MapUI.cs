/*
 * Shows the map list and records in GameConfig whether it was opened for one player or two, as
 * menu stage 1 or 2.
 */
using UnityEngine;

public class MapUI : MonoBehaviour
{
    public GameObject mapList;

    public void ShowMapUI1P()
    {
        ShowMapUI(1);
    }

    public void ShowMapUI2P()
    {
        ShowMapUI(2);
    }

    void ShowMapUI(int stage)
    {
        mapList.SetActive(true);
        GameConfig.instance.MenuLoadStage = stage;
    }
}
