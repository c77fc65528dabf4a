/*
 * Interstitial format with pacing: Show plays a loaded ad only when the configured delay has
 * passed since the last display or enough runs have started, and otherwise runs the completion
 * action immediately. Force skips the pacing but still needs a loaded ad. Completion comes from
 * the dismiss event or a 5 second timeout, whichever comes first.
 */
using System;
using UnityEngine;

namespace ZalteDor
{
	public sealed class Interstitial : Ad<Interstitial, IInterstitialCallback>
	{
		private const string ADUNIT = "YOUR_INTERSTITIAL_AD_UNIT_ID";
		/// <summary>
		/// Completion actions accumulate here and are cleared after each completed display.
		/// </summary>
		public static Action OnComplete;
		private static float lastDisplayTime;
		private static int gamesInARow = 0;

		public override string GetAdUnit() { return ADUNIT; }

		protected override void LoadPlugins()
		{
			Device.Log("Interstitial loading plugins for ad unit " + ADUNIT);
			MoPubAndroid.LoadInterstitialPluginsForAdUnits(new string[] { ADUNIT });
			MoPubManager.OnInterstitialLoadedEvent += OnLoaded;
			MoPubManager.OnInterstitialFailedEvent += OnFailed;
			MoPubManager.OnInterstitialExpiredEvent += OnExpired;
			MoPubManager.OnInterstitialShownEvent += OnShown;
			MoPubManager.OnInterstitialClickedEvent += OnClicked;
			MoPubManager.OnInterstitialDismissedEvent += OnInterstitialComplete;
			MoPubManager.OnRewardedVideoClosedEvent += OnRewardedVideoComplete;
			// Starting the clock here makes the first interstitial wait the full delay.
			lastDisplayTime = Time.unscaledTime;
		}
		protected override void Load()
		{
			MoPubAndroid.RequestInterstitialAd(ADUNIT, string.Empty, string.Empty);
		}
		public override bool ShouldWorkForProvideMode(ProvideMode newMode)
		{
			return newMode == ProvideMode.Full;
		}
		protected override void CallOnLoaded(IInterstitialCallback callback) { callback.OnInterstitialLoaded(); }
		protected override void CallOnNotLoaded(IInterstitialCallback callback) { callback.OnInterstitialNotLoaded(); }

		private static bool CanDisplayInterstitial()
		{
			return Time.unscaledTime - lastDisplayTime > Config.DELAY_BETWEEN_INTERSTITIALS || gamesInARow >= Config.MAX_GAMES_BETWEEN_INTERSTITIALS;
		}
		private static void ResetDisplayConditions()
		{
			lastDisplayTime = Time.unscaledTime;
			gamesInARow = 0;
		}
		public static void Show(Action onComplete)
		{
			if ((loaded == true) && (CanDisplayInterstitial() == true))
				Force(onComplete);
			else if (onComplete != null)
				onComplete();
		}
		public static void Force(Action onComplete)
		{
			if (loaded == false)
			{
				if (onComplete != null)
					onComplete();

				return;
			}

			if (onComplete != null)
				OnComplete += onComplete;

			MoPubAndroid.ShowInterstitialAd(ADUNIT);
			// Invoked by method name, so renaming OnTimeout breaks it; completes the display if
			// nothing cancels it within 5 seconds.
			instance.Invoke("OnTimeout", 5f);
		}
		void OnTimeout()
		{
			OnInterstitialComplete(ADUNIT);
		}
		private static void OnInterstitialComplete(string adUnit)
		{
			OnClosed(adUnit);
			// Cancelling the pending timeout keeps a dismiss from being followed by a second
			// completion.
			instance.CancelInvoke("OnTimeout");
			ResetDisplayConditions();

			if (OnComplete != null)
				OnComplete();

			// Clearing afterwards means a later second call still refetches and resets pacing but
			// runs no action.
			OnComplete = null;
		}
		private static void OnRewardedVideoComplete(string adUnit)
		{
			// A closed rewarded video also restarts the pacing, spacing it from the next
			// interstitial.
			ResetDisplayConditions();
		}

		protected override void OnStartRun(Run run)
		{
			++gamesInARow;
		}
	}
}
