/*
 * Keeps one coin-shop panel alive across scene loads: the first instance is kept and later copies
 * are destroyed. Show and Hide toggle the panel along with the active gameplay controller's touch
 * input. Buy adds coins to GameData and only logs the price.
 */
using UnityEngine;

public class ShopCoin : MonoBehaviour {

    public static ShopCoin instance;

    public UILabel LabelTitle;

    GameData gData;

    void Awake()
    {
        if (instance == null)
        {
            DontDestroyOnLoad(gameObject);
            instance = this;
        }
        else if (instance != this)
            Destroy(gameObject);
        gData = GameData.instance;
        // The panel starts hidden at depth 100, so Show draws it above other panels.
        gameObject.SetActive(false);
        gameObject.GetComponent<UIPanel>().depth = 100;

        LabelTitle.text = MultiLanguage.MENU_SHOP_COIN[GameConfig.instance.Language];
    }

    public void Show()
    {
        if (GameplayController.instance != null)
        {  
            GameplayController.instance.HideTouchCanvas();
        }
        else if (GameplayController2P.instance != null)
        {
            GameplayController2P.instance.HideAllTouch();
        }
        gameObject.SetActive(true);
        ShowAdmob.Instance.hideBanner();

    }
    public void Hide()
    {
        gameObject.SetActive(false);
        if (GameplayController.instance != null)
        {
            GameplayController.instance.ShowTouchCanvas();
        }
        else if (GameplayController2P.instance != null)
        {
            GameplayController2P.instance.ShowAllTouch();
        }

    }

    /// <summary>
    /// Returns without change when GameData was not available at Awake.
    /// </summary>
    public void Buy(int numCoin, float price)
    {
        if (gData == null)
            return;
        Debug.Log("Buy: " + numCoin + " Price: " + price);
        gData.PlayerCoin += numCoin;
    }
}
