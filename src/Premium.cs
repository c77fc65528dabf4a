/*
 * Tracks whether the premium product is owned and, once it is, moves ad provision from Full to
 * Restricted. Awake restores the flag from saved data. Start checks Store ownership and shows the
 * banner if premium is still not owned. OnPurchased catches later purchases.
 */
using ZalteDor;

public sealed class Premium : Essential<Premium>
{
	private const string PREMIUM_KEY = "ojoirjoeijfoierjfoierfij";

	private bool isPremium;

	protected override void Awake()
	{
		base.Awake();

		// Only whether the key exists matters here, not the bool stored under it.
		isPremium = Data.HasKey(PREMIUM_KEY);
		if (isPremium)
			ActivatePremium();
	}

	private void Start()
	{
		if (!isPremium)
		{
			if (Store.IsOwned(Config.PREMIUM))
				SetPremium();
			else
				Ads.ShowBanner();
		}
	}

	private void SetPremium()
	{
		if (isPremium)
			return;

		// The flag is saved, so the next launch takes the Awake path.
		isPremium = true;

		Data.SaveBool(PREMIUM_KEY, true);
		Data.Save();
		ActivatePremium();
	}

	private void ActivatePremium()
	{
		Device.Log("User is PREMIUM");

		//Change ads behaviour
		if (AdsSettings.GetProvideMode() == ProvideMode.Full)
		{
			AdsSettings.SetProvideMode(ProvideMode.Restricted);
		}
	}

	protected override void OnPurchased(string productID, bool restored)
	{
		if (productID == Config.PREMIUM)
			SetPremium();
	}

	public static void Buy()
	{
		Store.Buy(Config.PREMIUM);
	}

	public static string GetPrice() => Store.GetLocalizedProductPrice(Config.PREMIUM);
}
