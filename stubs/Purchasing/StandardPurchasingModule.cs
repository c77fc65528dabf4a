// Stand-in for Unity IAP's StandardPurchasingModule (see StandInStore).
namespace UnityEngine.Purchasing
{
	public sealed class StandardPurchasingModule
	{
		public static StandardPurchasingModule Instance() => new StandardPurchasingModule();
	}
}
