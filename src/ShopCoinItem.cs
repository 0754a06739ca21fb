/*
 * One coin pack in the shop. Buy registers this item with the purchase handler and requests its
 * SKU. The success callback only raises a flag, which the next Update turns into coins and a
 * thank-you sound.
 */
using UnityEngine;

public class ShopCoinItem : MonoBehaviour,listener.shopcoinsListener {
    public ShopCoin shopCoin;
    public int numCoin;
    public float price;

    public UILabel LabelNumCoin;
    public UILabel LabelPrice;

    public string skuname;
    bool ispurchasesucess;


    void Start()
    {
        ispurchasesucess = false;
        
        LabelNumCoin.text = numCoin + "";
        LabelPrice.text = price + "$";
    }
    void Update()
    {
        if(ispurchasesucess)
        {
            ispurchasesucess = false;
            shopCoin.Buy(numCoin, price);
            SoundManager.instance.ThanksPurchase();
        }
    }
    public void Buy()
    {
        PurchaseInappHandler.Instance.setShopcoinListner(this);
        PurchaseInappHandler.Instance.Purchase(skuname);
    }


    public void onSuccessPurchase()
    {
        ispurchasesucess = true;


    }
} 
