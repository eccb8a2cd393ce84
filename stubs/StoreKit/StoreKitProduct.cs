// Stand-in for the StoreKit billing plugin's product description (iOS in-app purchase).
namespace Prime31
{
	public class StoreKitProduct
	{
		public string productIdentifier;
		public string formattedPrice;
	}
}
