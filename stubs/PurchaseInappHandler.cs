// Stand-in for in-app billing. It answers unpaid: Purchase never reports success.
// Only a test's own call to PayForTest makes it pay, and then it tells the listener.
using UnityEngine;

public class PurchaseInappHandler
{
    public static PurchaseInappHandler Instance = new PurchaseInappHandler();
    listener.shopcoinsListener shopcoinListener;

    public void setShopcoinListner(listener.shopcoinsListener l)
    {
        shopcoinListener = l;
    }

    public void Purchase(string sku)
    {
        Debug.Log("Billing: " + sku + " not paid");
    }

    public void PayForTest()
    {
        shopcoinListener.onSuccessPurchase();
    }
}

namespace listener
{
    public interface shopcoinsListener
    {
        void onSuccessPurchase();
    }
}
