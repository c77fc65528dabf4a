/*
 * Failures carry Unity IAP's own reason enums, and purchase outcomes are keyed by a product id
 * string.
 */
using UnityEngine.Purchasing;

namespace ZalteDor
{
	public interface IPurchaseCallback
	{
		void OnInitializeSuccess();
		void OnInitializeFailure(InitializationFailureReason reason);
		void OnPurchaseComplete(string productId);
		void OnPurchaseFailure(string productId, PurchaseFailureReason reason);
	}
}
