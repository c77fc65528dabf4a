// Stand-in for Unity IAP's interfaces (billing, not rebuilt; see StandInStore).
using System;

namespace UnityEngine.Purchasing
{
	public interface IStoreListener
	{
		void OnInitialized(IStoreController controller, IExtensionProvider extensions);
		void OnInitializeFailed(InitializationFailureReason reason);
		PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs purchase);
		void OnPurchaseFailed(Product product, PurchaseFailureReason reason);
	}

	public interface IStoreController
	{
		ProductCollection products { get; }
		void InitiatePurchase(Product product);
	}

	public interface IExtensionProvider
	{
		T GetExtension<T>() where T : IStoreExtension;
	}

	public interface IStoreExtension
	{
	}

	public interface IAppleExtensions : IStoreExtension
	{
		void RestoreTransactions(Action<bool> callback);
	}

	public enum ProductType { Consumable, NonConsumable, Subscription }

	public enum PurchaseProcessingResult { Complete, Pending }

	/// <summary>
	/// This lists only three of Unity IAP's failure reasons; the real enum also has UserCancelled
	/// and others.
	/// </summary>
	public enum PurchaseFailureReason { ProductUnavailable, SignatureInvalid, PaymentDeclined }

	public enum InitializationFailureReason { PurchasingUnavailable }
}
