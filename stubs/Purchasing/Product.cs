// Stand-in for Unity IAP's Product: a product holds a receipt once the store stand-in has one for its id.
namespace UnityEngine.Purchasing
{
	public sealed class Product
	{
		public ProductDefinition definition;
		/// <summary>No localized price: the store stand-in knows none.</summary>
		public ProductMetadata metadata = new ProductMetadata();
		public bool availableToPurchase = true;

		public bool hasReceipt => StandInStore.receipts.Contains(definition.id);
	}
}
