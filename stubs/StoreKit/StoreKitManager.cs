// Stand-in for the StoreKit billing plugin's event hub: the events that StoreKitBinding's requests answer through.
using System;
using System.Collections.Generic;

namespace Prime31
{
	public static class StoreKitManager
	{
		/// <summary>
		/// In this stub, productListReceivedEvent, purchaseCancelledEvent and
		/// restoreTransactionsFailedEvent are never raised, unlike the plugin, which raises them on
		/// store responses.
		/// </summary>
		public static event Action<List<StoreKitProduct>> productListReceivedEvent;
		public static event Action<string> productListRequestFailedEvent;
		public static event Action<StoreKitTransaction> purchaseSuccessfulEvent;
		public static event Action<string> purchaseFailedEvent;
		public static event Action<string> purchaseCancelledEvent;
		public static event Action<string> restoreTransactionsFailedEvent;
		public static event Action restoreTransactionsFinishedEvent;

		internal static void ProductListRequestFailed(string error)
		{
			if (productListRequestFailedEvent != null)
				productListRequestFailedEvent(error);
		}

		internal static void PurchaseSuccessful(StoreKitTransaction transaction)
		{
			if (purchaseSuccessfulEvent != null)
				purchaseSuccessfulEvent(transaction);
		}

		internal static void PurchaseFailed(string error)
		{
			if (purchaseFailedEvent != null)
				purchaseFailedEvent(error);
		}

		internal static void RestoreTransactionsFinished()
		{
			if (restoreTransactionsFinishedEvent != null)
				restoreTransactionsFinishedEvent();
		}
	}
}
