// Stand-in for the app store behind Unity IAP (billing, not rebuilt). It answers on the next frame. A
// purchase is declined: only a test's own call sets `pays`, and only a test's own call, or a paid
// purchase, adds to `receipts`. Apple's RestoreTransactions re-delivers the products that hold a receipt.
using System;
using System.Collections.Generic;

namespace UnityEngine.Purchasing
{
	public sealed class StandInStore : IStoreController, IExtensionProvider, IAppleExtensions
	{
		public static bool pays;
		public static readonly HashSet<string> receipts = new HashSet<string>();

		private readonly IStoreListener listener;

		public ProductCollection products { get; }

		internal StandInStore(IStoreListener listener, ProductCollection products)
		{
			this.listener = listener;
			this.products = products;
		}

		public void InitiatePurchase(Product product) => Engine.Later(() =>
		{
			if (!pays)
			{
				Debug.Log($"[Unity IAP] purchase of {product.definition.id} declined");
				listener.OnPurchaseFailed(product, PurchaseFailureReason.PaymentDeclined);
				return;
			}

			Debug.Log($"[Unity IAP] {product.definition.id} paid");
			receipts.Add(product.definition.id);
			listener.ProcessPurchase(new PurchaseEventArgs(product));
		});

		public T GetExtension<T>() where T : IStoreExtension => (T)(object)this;

		public void RestoreTransactions(Action<bool> callback) => Engine.Later(() =>
		{
			foreach (var product in products.all)
				if (product.hasReceipt)
					listener.ProcessPurchase(new PurchaseEventArgs(product));
			callback(true);
		});
	}
}
