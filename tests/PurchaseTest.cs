using UnityEngine;
using UnityEngine.Purchasing;
using Xunit;
using ZalteDor;

public class PurchaseTest : GameTest
{
	private sealed class InitializationListener : IStoreInitializationCallback
	{
		public int calls;

		public void OnStoreInitialized() => calls++;
	}

	[Fact]
	public void DeclinedPurchaseGivesNoPremium()
	{
		if (InOwnProcess())
			return;

		Example.Boot();
		Example.Command("click PremiumButton");
		Engine.Wait(1f);

		Assert.Single(Logged($"[Unity IAP] purchase of {Config.PREMIUM.ID} declined"));
		Assert.Empty(Logged("User is PREMIUM"));
		Assert.Equal(ProvideMode.Full, AdsSettings.GetProvideMode());
	}

	[Fact]
	public void PaidPurchaseMakesThePlayerPremiumForGood()
	{
		if (InOwnProcess(starts: 2))
			return;

		// Only the first process pays; the second shares its PlayerPrefs file, so premium there,
		// with no banner requested after a frame, comes from what the first start saved.
		StandInStore.pays = start == 1;
		Example.Boot();
		if (start == 2)
		{
			Engine.Frame();
			Assert.Single(Logged("User is PREMIUM"));
			Assert.Empty(Logged("unityCallJava ShowBanner"));
			return;
		}

		// Right after boot the price is still null, and the store is not yet initialized, as the
		// callback test shows; after a second of frames the price reads $3.49.
		Assert.Null(Premium.GetPrice());
		Example.Command("click PremiumButton");
		Engine.Wait(1f);

		Assert.Single(Logged("User is PREMIUM"));
		Assert.Single(Logged("unityCallJava HideBanner"));
		Assert.Single(Logged($"[GameAnalytics] design event \"Purchased:{Config.PREMIUM.ID}\""));
		Assert.Equal(ProvideMode.Restricted, AdsSettings.GetProvideMode());
		Assert.Equal("$3.49", Premium.GetPrice());
	}

	[Fact]
	public void ProductHoldingAReceiptAtStoreStartIsRestored()
	{
		if (InOwnProcess())
			return;

		// The receipt is in place before boot, so the store finds it at start and a Restored event
		// is sent rather than a Purchased one.
		StandInStore.receipts.Add(Config.PREMIUM);
		Example.Boot();
		Engine.Wait(1f);

		Assert.Single(Logged($"[GameAnalytics] design event \"Restored:{Config.PREMIUM.ID}\""));
		Assert.Single(Logged("User is PREMIUM"));
	}

	[Fact]
	public void RestoreButtonRestoresOnIPhoneOnly()
	{
		if (InOwnProcess())
			return;

		Example.Boot();
		Engine.Wait(1f);
		// Added after the store is up, this receipt is reached only through the restore button,
		// which does nothing on the default platform and restores once the platform is
		// IPhonePlayer.
		StandInStore.receipts.Add(Config.PREMIUM);

		Example.Command("click RestorePurchasesButton");
		Engine.Wait(1f);
		Assert.Empty(Logged("User is PREMIUM"));

		Application.platform = RuntimePlatform.IPhonePlayer;
		Example.Command("click RestorePurchasesButton");
		Engine.Wait(1f);
		Assert.Single(Logged("User is PREMIUM"));
	}

	[Fact]
	public void InitializationCallbacksRunOnceWhenRegistered()
	{
		if (InOwnProcess())
			return;

		Example.Boot();
		// before is registered and dropped is removed before initialization, so initialization
		// calls before once and dropped never; after, registered once the store is up, is called
		// at registration with no frame waited, and before is not called again.
		InitializationListener before = new InitializationListener(), dropped = new InitializationListener(), after = new InitializationListener();
		Store.RegisterStoreInitializationCallback(before);
		Store.RegisterStoreInitializationCallback(dropped);
		Store.UnregisterStoreInitializationCallback(dropped);
		Assert.False(Store.IsInitialized());

		Engine.Wait(1f);
		Assert.True(Store.IsInitialized());
		Assert.Equal((1, 0), (before.calls, dropped.calls));

		Store.RegisterStoreInitializationCallback(after);
		Store.UnregisterStoreInitializationCallback(after);
		Assert.Equal((1, 1), (before.calls, after.calls));
	}

	[Fact]
	public void OwnedProductIsSavedAndReportedOnce()
	{
		if (InOwnProcess())
			return;

		StandInStore.pays = true;
		Example.Boot();
		Example.Command("click PremiumButton");
		Engine.Wait(1f);
		Example.Command("click PremiumButton");
		Engine.Wait(1f);

		// Both clicks are paid, but only one Purchased event is sent; the PlayerPrefs key read
		// here holds the premium product's ID.
		Assert.Equal(2, Logged($"[Unity IAP] {Config.PREMIUM.ID} paid").Length);
		Assert.Single(Logged($"design event \"Purchased:{Config.PREMIUM.ID}\""));
		Assert.Equal(Config.PREMIUM.ID, PlayerPrefs.GetString("fezgfhuyeguyfruglsoa"));
	}
}
