/// <summary>
/// Delegate signatures for store events: loading products, restore completion or failure, and a
/// transaction being cancelled, failing, purchased or restored.
/// </summary>
public delegate void HProductsLoadedEventHandler();
public delegate void HRestoreCompletedEventHandler();
public delegate void HRestoreFailedEventHandler(string errorMessage);
public delegate void HTransactionCancelledEventHandler(string productIdentifier);
public delegate void HTransactionFailedEventHandler(string errorMessage);
public delegate void HTransactionPurchasedEventHandler(string identifier);
public delegate void HTransactionRestoredEventHandler(string productIdentifier);

/// <summary>
/// This set differs from the H-prefixed set in two places. ProductsLoaded passes the loaded
/// StoreKitProduct array, and TransactionFailed passes the product identifier along with the error
/// message.
/// </summary>
public delegate void ProductsLoadedEventHandler(StoreKitProduct[] products);
public delegate void RestoreCompletedEventHandler();
public delegate void RestoreFailedEventHandler(string errorMessage);
public delegate void TransactionCancelledEventHandler(string productIdentifier);
public delegate void TransactionFailedEventHandler(string productIdentifier, string errorMessage);
public delegate void TransactionPurchasedEventHandler(string productIdentifier);
public delegate void TransactionRestoredEventHandler(string productIdentifier);
