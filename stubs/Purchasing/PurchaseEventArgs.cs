// Stand-in for Unity IAP's PurchaseEventArgs.
namespace UnityEngine.Purchasing
{
	public sealed class PurchaseEventArgs
	{
		public Product purchasedProduct { get; }

		public PurchaseEventArgs(Product product)
		{
			purchasedProduct = product;
		}
	}
}
