using EPNet;

/// <summary>
/// Purchases through the StoreKit plug-in. Nothing is granted here: a paid transaction's receipt
/// goes to the server (Get_Gift), which grants it; a failed one shows the store's message.
/// </summary>
public class MyIAP : PureSingleton<MyIAP>
{
    public MyIAP()
    {
        StoreKitBinding.transactionPurchased = OnPurchased;
        StoreKitBinding.transactionFailed = OnFailed;
    }

    public void Buy(string productIdentifier)
    {
        StoreKitBinding.PurchaseProduct(productIdentifier, 1);
    }

    /// <summary>
    /// Hands the receipts of the store's paid, unfinished transactions to the server.
    /// </summary>
    public void CheckIAPReceipt()
    {
        foreach (string receipt in StoreKitBinding.GetReceipts())
        {
            UIFirstTopupNetVo.GiftCVo vo = new UIFirstTopupNetVo.GiftCVo();
            vo.receipt = receipt;
            GameSocket.SendMessage(ENetModule.ACTIVITY, (int)FirstTopupCmd.Get_Gift, vo);
            StoreKitBinding.FinishTransaction(receipt);
        }
    }

    private void OnPurchased(string productIdentifier)
    {
        CheckIAPReceipt();
    }

    private void OnFailed(string productIdentifier, string errorMessage)
    {
        UIDialog.Show(errorMessage);
    }
}
