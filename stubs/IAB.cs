// Stand-in for the in-app billing plug-in (IABAndroid, IABAndroidManager), not the store: it answers unpaid.
// Billing reports itself supported once the game starts it, restoring finds no purchase, and a purchase, a
// test purchase and a test refund end in the failed event. Only a test's own call (payForTests) makes it pay;
// then a purchase raises the success event for its product and a test refund the refund event for it.
using System;
using UnityEngine;

public static class IABAndroid
{
    static bool pays;
    static string bought;

    public static void payForTests() => pays = true;

    internal static void Reset()
    {
        pays = false;
        bought = null;
        IABAndroidManager.billingSupportedEvent = null;
        IABAndroidManager.purchaseSignatureVerifiedEvent = null;
        IABAndroidManager.purchaseSucceededEvent = null;
        IABAndroidManager.purchaseCancelledEvent = null;
        IABAndroidManager.purchaseRefundedEvent = null;
        IABAndroidManager.purchaseFailedEvent = null;
        IABAndroidManager.transactionsRestoredEvent = null;
        IABAndroidManager.transactionRestoreFailedEvent = null;
    }

    public static void init()
    {
        Engine.Print("billing supported");
        IABAndroidManager.billingSupportedEvent?.Invoke();
    }

    public static void restoreTransactions()
    {
        Engine.Print("billing: nothing to restore");
        IABAndroidManager.transactionsRestoredEvent?.Invoke();
    }

    public static void purchaseProduct(string productId)
    {
        if (!pays) { IABAndroidManager.purchaseFailedEvent?.Invoke(); return; }
        bought = productId;
        IABAndroidManager.purchaseSucceededEvent?.Invoke(productId);
    }

    public static void testPurchaseProduct() => IABAndroidManager.purchaseFailedEvent?.Invoke();

    public static void testRefundedProduct()
    {
        if (bought == null) { IABAndroidManager.purchaseFailedEvent?.Invoke(); return; }
        IABAndroidManager.purchaseRefundedEvent?.Invoke(bought);
        bought = null;
    }
}

public static class IABAndroidManager
{
    public static Action billingSupportedEvent, purchaseCancelledEvent, purchaseFailedEvent, transactionsRestoredEvent, transactionRestoreFailedEvent;
    public static Action<string, string> purchaseSignatureVerifiedEvent;
    public static Action<string> purchaseSucceededEvent, purchaseRefundedEvent;
}
