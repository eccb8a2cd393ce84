// Stand-in for the StoreKit billing plugin's transaction record (iOS in-app purchase).
namespace Prime31
{
	public class StoreKitTransaction
	{
		public string productIdentifier;
	}
}
