/*
 * Two-player counterpart that keeps a static instance set in Awake. Its Start fills the two-player
 * labels from the saved language, and it turns both players' touch objects on or off together.
 */
using UnityEngine;

public class GameplayController2P : MonoBehaviour
{
    public static GameplayController2P instance;

    public IngameUI ingameUI;
    public Ingame2PUILang ingameLang;
    public GameObject touchPlayer1;
    public GameObject touchPlayer2;

    void Awake()
    {
        instance = this;
    }

    void Start()
    {
        ingameLang.ShowLabel(GameConfig.instance.Language);
    }

    public void HideAllTouch()
    {
        touchPlayer1.SetActive(false);
        touchPlayer2.SetActive(false);
    }

    public void ShowAllTouch()
    {
        touchPlayer1.SetActive(true);
        touchPlayer2.SetActive(true);
    }
}
