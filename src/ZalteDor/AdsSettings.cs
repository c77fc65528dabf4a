/*
 * Keeps the registry of ad formats and the persisted provide mode, and starts the SDK. An ad
 * registered after SDK initialization is enabled or disabled at once; earlier ones stay disabled
 * and wait for the initialized event, and the first of them registers for GDPR consent and starts
 * the SDK. OnMoPubReady applies consent before other networks proceed.
 */
using System;
using System.Collections.Generic;

namespace ZalteDor
{
	public static class AdsSettings
	{
		public static void RegisterAd(IAd ad)
		{
			if (ads.Contains(ad))
				return;

			ads.Add(ad);

			if (MoPubAndroid.IsSdkInitialized == true)
			{
				if (ad.ShouldWorkForProvideMode(GetProvideMode()))
					ad.Enable();
				else
					ad.Disable();
			}
			else
			{
				ad.Disable();
				MoPubManager.OnSdkInitalizedEvent += ad.OnMoPubInitialized;

				// Only register for GDPR consents once otherwise it will cause issues.
				if (ads.Count == 1)
				{
					JuiceGDPR.RegisterCallback(ad);

					MoPubAndroid.InitializeSdk("YOUR_BANNER_AD_UNIT_ID");
				}
			}
		}

		public static bool IsMoPubReady()
		{
			return moPubReady;
		}

		public static void OnMoPubReady(string message)
		{
			moPubReady = true;

			if (JuiceGDPR.Consents() == true)
				MoPubAndroid.PartnerApi.GrantConsent();
			else
				MoPubAndroid.PartnerApi.RevokeConsent();

			NetworkInitializations.Proceed();
		}

		private static readonly HashSet<IAd> ads = new HashSet<IAd>();
		private static bool moPubReady = false;
		private const string PROVIDE_MODE_KEY = "ghpofroighjiruhferiu";
		private static ProvideMode provideMode;
		private static bool initialized = false;

		public static ProvideMode GetProvideMode()
		{
			if (initialized == false)
			{
				// Read lazily once and cached; Full is used when nothing was saved.
				provideMode = (ProvideMode)Data.LoadInt(PROVIDE_MODE_KEY, (int)ProvideMode.Full);
				initialized = true;
			}

			return provideMode;
		}

		public static void SetProvideMode(ProvideMode mode)
		{
			provideMode = mode;
			Data.SaveInt(PROVIDE_MODE_KEY, (int)provideMode);

			// Every registered ad is re-evaluated, so a mode change takes effect immediately.
			foreach (var ad in ads)
			{
				if (ad.ShouldWorkForProvideMode(provideMode))
					ad.Enable();
				else
					ad.Disable();
			}
		}
	}
}
