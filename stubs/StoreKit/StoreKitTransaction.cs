// Stand-in for the StoreKit billing plugin's transaction record (iOS in-app purchase).
namespace Prime31
{
	public class StoreKitTransaction
	{
		public string productIdentifier;
		public string transactionIdentifier;
		public string base64EncodedTransactionReceipt;
		public int quantity;

		public override string ToString()
		{
			return productIdentifier + " x" + quantity + " (" + transactionIdentifier + ")";
		}
	}
}
