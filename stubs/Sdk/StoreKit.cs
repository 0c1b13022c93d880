// Stand-in for the StoreKit billing plug-in: no store is reached, so every purchase fails with
// the store's message; only a test's own call (paid = true) makes a purchase end paid.
using System.Collections.Generic;

public class StoreKitProduct
{
}

public static class StoreKitBinding
{
    public static TransactionPurchasedEventHandler transactionPurchased;
    public static TransactionFailedEventHandler transactionFailed;
    public static bool paid;

    private static List<string> receipts = new List<string>();

    public static void PurchaseProduct(string productIdentifier, int quantity)
    {
        if (!paid)
        {
            transactionFailed(productIdentifier, "Cannot connect to the store.");
            return;
        }
        receipts.Add("receipt " + productIdentifier);
        transactionPurchased(productIdentifier);
    }

    /// <summary>
    /// The receipts of the paid transactions not yet finished.
    /// </summary>
    public static string[] GetReceipts()
    {
        return receipts.ToArray();
    }

    public static void FinishTransaction(string receipt)
    {
        receipts.Remove(receipt);
    }
}
