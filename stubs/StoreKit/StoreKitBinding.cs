// Stand-in for the StoreKit billing plugin's calls into the App Store. It reaches no store: it answers unpaid,
// so payments are off, product requests fail and every purchase fails through StoreKitManager.purchaseFailedEvent.
// Only a test may set paymentsAllowed to take the paid path; then purchases succeed and are kept for restore.
using System.Collections.Generic;

namespace Prime31
{
	public static class StoreKitBinding
	{
		// Test-only switch; nothing in the game sets it.
		public static bool paymentsAllowed = false;

		private static List<StoreKitTransaction> completedTransactions = new List<StoreKitTransaction>();

		public static bool canMakePayments()
		{
			return paymentsAllowed;
		}

		public static void requestProductData(string[] productIdentifiers)
		{
			StoreKitManager.ProductListRequestFailed("Cannot connect to the App Store");
		}

		public static void purchaseProduct(string productIdentifier, int quantity)
		{
			if (!paymentsAllowed)
			{
				StoreKitManager.PurchaseFailed("Payments are not allowed on this device");
				return;
			}
			StoreKitTransaction transaction = new StoreKitTransaction();
			transaction.productIdentifier = productIdentifier;
			completedTransactions.Add(transaction);
			StoreKitManager.PurchaseSuccessful(transaction);
		}

		public static void restoreCompletedTransactions()
		{
			foreach (StoreKitTransaction transaction in completedTransactions.ToArray())
				StoreKitManager.PurchaseSuccessful(transaction);
			StoreKitManager.RestoreTransactionsFinished();
		}
	}
}
