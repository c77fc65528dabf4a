// Stand-in for Unity IAP's UnityPurchasing: the store initializes on the next frame (see StandInStore).
namespace UnityEngine.Purchasing
{
	public static class UnityPurchasing
	{
		public static void Initialize(IStoreListener listener, ConfigurationBuilder builder) => Engine.Later(() =>
		{
			Debug.Log("[Unity IAP] initialized");
			var store = new StandInStore(listener, new ProductCollection(builder.products.ToArray()));
			listener.OnInitialized(store, store);
		});
	}
}
