/*
 * Banner format on top of Ad with a visibility state: showing starts as Forbidden, the first enum
 * value, so nothing is requested until Show is called. Show allows a request and fetches. Hide
 * destroys the banner and reports it closed; the resulting Fetch tells callbacks it is not loaded,
 * and Load then does nothing.
 */
namespace ZalteDor
{
	public sealed class Banner : Ad<Banner, IBannerCallback>
	{
		private const string AD_UNIT = "YOUR_BANNER_AD_UNIT_ID";
		private static float height;
		private static ShowingState showing;

		public float GetHeight() { return height; }
		public override string GetAdUnit() { return AD_UNIT; }

		protected override void LoadPlugins()
		{
			Device.Log("Banner loading plugins for ad unit " + AD_UNIT);
			MoPubAndroid.LoadBannerPluginsForAdUnits(new string[] { AD_UNIT });
			MoPubManager.OnAdLoadedEvent += OnBannerLoaded;
			MoPubManager.OnAdFailedEvent += OnFailed;
			MoPubManager.OnAdClickedEvent += OnClicked;
		}
		protected override void Load()
		{
			// Requests only when allowed and no banner is already showing.
			if (showing != ShowingState.Allowed)
				return;

			MoPubAndroid.CreateBanner(AD_UNIT, MoPubBase.AdPosition.BottomCenter);
		}
		public override bool ShouldWorkForProvideMode(ProvideMode newMode)
		{
			return newMode == ProvideMode.Full;
		}
		protected override void CallOnLoaded(IBannerCallback callback) { callback.OnBannerLoaded(height); }
		protected override void CallOnNotLoaded(IBannerCallback callback) { callback.OnBannerNotLoaded(); }
		public override void Enable()
		{
			base.Enable();

			if (showing != ShowingState.Forbidden)
				MoPubAndroid.CreateBanner(AD_UNIT, MoPubBase.AdPosition.BottomCenter);
		}
		public override void Disable()
		{
			base.Disable();

			// A hidden banner stays Forbidden; otherwise it returns to Allowed so the next load
			// counts as a first load.
			if (showing != ShowingState.Forbidden)
			{
				showing = ShowingState.Allowed;
				MoPubAndroid.DestroyBanner(AD_UNIT);
			}
		}

		enum ShowingState
		{
			Forbidden, Allowed, Showing
		}

		private void OnBannerLoaded(string adUnit, float _height)
		{
			height = _height;

			// Hide was called while the load was pending: switching to Allowed first keeps Hide
			// from returning early, so it still destroys the banner.
			if (showing == ShowingState.Forbidden)
			{
				showing = ShowingState.Allowed;
				Hide();
				return;
			}
			// Only the first load after Allowed marks the ad loaded; later refreshes while Showing
			// are just reported as shown.
			if (showing == ShowingState.Allowed)
			{
				showing = ShowingState.Showing;
				OnLoaded(adUnit);
			}

			OnShown(adUnit);
		}
		public static void Show()
		{
			if (showing != ShowingState.Forbidden)
				return;

			showing = ShowingState.Allowed;
			Fetch();
		}
		public static void Hide()
		{
			if (showing == ShowingState.Forbidden)
				return;

			showing = ShowingState.Forbidden;
			MoPubAndroid.DestroyBanner(AD_UNIT);
			OnClosed(AD_UNIT);
		}
	}
}
