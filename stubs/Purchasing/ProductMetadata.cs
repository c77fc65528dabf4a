// Stand-in for Unity IAP's ProductMetadata.
namespace UnityEngine.Purchasing
{
	public sealed class ProductMetadata
	{
		public string localizedPriceString = "";
	}
}
