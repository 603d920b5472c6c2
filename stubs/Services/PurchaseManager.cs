// Stand-in for the store SDK's script (PurchaseManager), not the store: it starts at once and knows the
// games' products and prices, and it is never paid: every purchase and restore answers unpaid.
using System.Collections.Generic;
using UnityEngine;

public class PurchaseManager {
    private static PurchaseManager instance;
    private Dictionary<string, string> prices = new Dictionary<string, string>
    {
        {"cube1_chen_removead", "$1.99"}, {"cube1_chen_tips2", "$0.99"}, {"cube1_chen_alltips", "$2.99"},
        {"cube1_chen_gold", "$0.99"}, {"cube1_chen_meigui1", "$0.99"}, {"cube1_chen_meigui999", "$9.99"},
    };
    public static PurchaseManager GetInstance()
    {
        if (instance == null)
        {
            instance = new PurchaseManager();
            GameManager.storeInitOk = true;
        }
        return instance;
    }
    public string GetPrice(string productId)
    {
        return prices[productId];
    }
    public void BuyProductID(string productId)
    {
        Debug.Log("PurchaseManager: " + productId + " not paid");
    }
    public void Restore()
    {
        Debug.Log("PurchaseManager: restore, nothing paid to restore");
    }
}
