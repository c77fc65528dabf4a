/*
 * Wraps JuiceIAP purchases and remembers which product IDs are owned. Awake registers as the
 * purchase callback and loads the saved IDs, kept as one semicolon-separated string, into a static
 * set. OnPurchaseComplete hands each ID to Neuron.Purchased. OnPurchased appends new IDs to the
 * saved string, saves, and reports the event. Initialization callbacks wait in a set until
 * OnInitializeSuccess runs them once.
 */
using UnityEngine.Purchasing;
using System.Collections.Generic;
using ZalteDor;

public struct ProductDescription
{
	public readonly string ID;
	public readonly ProductType type;
	public readonly float priceInUSD;

	public ProductDescription(string ID, ProductType type, float priceInUSD)
	{
		this.ID = ID;
		this.type = type;
		this.priceInUSD = priceInUSD;
	}

	/// <summary>
	/// Lets a ProductDescription be used wherever a string product ID is expected.
	/// </summary>
	public static implicit operator string(ProductDescription product) => product.ID;
}

public class Store : Essential<Store>, IPurchaseCallback
{
	private const string OWNED_KEY = "fezgfhuyeguyfruglsoa";

	private static readonly HashSet<string> nonConsumablesOwned = new HashSet<string>();
	private static HashSet<IStoreInitializationCallback> OnStoreInitialized = new HashSet<IStoreInitializationCallback>();

	private static bool initialized;

	protected override void Awake()
	{
		base.Awake();

		JuiceIAP.RegisterPurchaseCallback(this);

		if (Data.HasKey(OWNED_KEY))
		{
			// For example, the saved string "a;b" yields the set {a, b}.
			string[] productIDs = Data.LoadString(OWNED_KEY, null).Split(';');

			foreach (string productID in productIDs)
			{
				nonConsumablesOwned.Add(productID);
			}
		}
	}

	public static bool IsOwned(ProductDescription product) => nonConsumablesOwned.Contains(product.ID);

	public static bool IsInitialized() => initialized;

	public static void Buy(ProductDescription product) => JuiceIAP.BuyProduct(product);

	public static void RestorePurchases() => JuiceIAP.RestorePurchases();

	/// <summary>
	/// If the store is already initialized, the callback runs at once. Otherwise it is queued, and
	/// because the queue is a HashSet, registering it twice queues it once.
	/// </summary>
	public static void RegisterStoreInitializationCallback(IStoreInitializationCallback callback)
	{
		if (initialized)
			callback.OnStoreInitialized();
		else
			OnStoreInitialized.Add(callback);
	}

	public static void UnregisterStoreInitializationCallback(IStoreInitializationCallback callback)
	{
		// The set is null after initialization, so unregistering then does nothing.
		if (OnStoreInitialized != null && OnStoreInitialized.Contains(callback))
			OnStoreInitialized.Remove(callback);
	}

	public void OnInitializeSuccess()
	{
		if (initialized)
			return;

		initialized = true;

		foreach (IStoreInitializationCallback callback in OnStoreInitialized)
		{
			callback.OnStoreInitialized();
		}
		// Later registrations take the immediate branch because initialized is true, so this null
		// set is never added to.
		OnStoreInitialized = null;
	}
	public void OnInitializeFailure(InitializationFailureReason reason)
	{
	}

	public void OnPurchaseComplete(string productId)
	{
		Neuron.Purchased(productId, false);
	}

	protected override void OnPurchased(string productId, bool restored)
	{
		// An ID that is already owned returns here, so repeated restores neither rewrite the save
		// nor resend analytics.
		if (nonConsumablesOwned.Contains(productId))
			return;

		if (Data.HasKey(OWNED_KEY))
		{
			string[] productIDs = Data.LoadString(OWNED_KEY, null).Split(';');

			bool saved = false;

			foreach (string ownedProductID in productIDs)
			{
				if (ownedProductID == productId)
				{
					saved = true;
					break;
				}
			}

			// Appending with a leading ';' turns "a" plus "b" into "a;b", the format Awake splits.
			if (!saved)
				Data.SaveString(OWNED_KEY, $"{Data.LoadString(OWNED_KEY, null)};{productId}");
		}
		else
		{
			Data.SaveString(OWNED_KEY, productId);
		}

		Data.Save();

		nonConsumablesOwned.Add(productId);

		// The event is named "Restored:" or "Purchased:" followed by the product ID.
		if (restored)
			Analytics.SendEvent($"Restored:{productId}");
		else
			Analytics.SendEvent($"Purchased:{productId}");
	}

	public void OnPurchaseFailure(string productId, PurchaseFailureReason reason)
	{
	}

	public static string GetLocalizedProductPrice(ProductDescription product) => JuiceIAP.GetLocalizedProductPrice(product);
}
