// Stand-in for the MoPub SDK on Android (an ad service, not rebuilt): each request answers on the next
// frame with its MoPubManager event; a shown interstitial is dismissed on the frame after. Consent calls are printed.
using System;
using UnityEngine;

public class MoPubAndroid : MoPubBase
{
	public const float BANNER_HEIGHT = 50f;

	/// <summary>A test's own switch: while it is set, every ad load fails.</summary>
	public static bool loadsFail;

	public static bool IsSdkInitialized { get; private set; }

	public static class PartnerApi
	{
		public static void GrantConsent() => Debug.Log("[MoPub] GrantConsent");

		public static void RevokeConsent() => Debug.Log("[MoPub] RevokeConsent");
	}

	public static void InitializeSdk(string anyAdUnitId) => Answer("SDK initialized", () =>
	{
		IsSdkInitialized = true;
		MoPubManager.OnSdkInitalizedEvent?.Invoke(anyAdUnitId);
	});

	public static void LoadBannerPluginsForAdUnits(string[] adUnitIds) { }

	public static void LoadInterstitialPluginsForAdUnits(string[] adUnitIds) { }

	public static void CreateBanner(string adUnitId, AdPosition position)
	{
		if (loadsFail)
			Answer("banner failed " + adUnitId, () => MoPubManager.OnAdFailedEvent?.Invoke(adUnitId, "NO_FILL"));
		else
			Answer($"banner loaded {adUnitId} at {position}", () => MoPubManager.OnAdLoadedEvent?.Invoke(adUnitId, BANNER_HEIGHT));
	}

	public static void DestroyBanner(string adUnitId) => Debug.Log("[MoPub] banner destroyed " + adUnitId);

	public static void RequestInterstitialAd(string adUnitId, string keywords, string userDataKeywords)
	{
		if (loadsFail)
			Answer("interstitial failed " + adUnitId, () => MoPubManager.OnInterstitialFailedEvent?.Invoke(adUnitId, "NO_FILL"));
		else
			Answer("interstitial loaded " + adUnitId, () => MoPubManager.OnInterstitialLoadedEvent?.Invoke(adUnitId));
	}

	public static void ShowInterstitialAd(string adUnitId) => Answer("interstitial shown " + adUnitId, () =>
	{
		MoPubManager.OnInterstitialShownEvent?.Invoke(adUnitId);
		Answer("interstitial dismissed " + adUnitId, () => MoPubManager.OnInterstitialDismissedEvent?.Invoke(adUnitId));
	});

	private static void Answer(string what, Action answer) => Engine.Later(() =>
	{
		Debug.Log("[MoPub] " + what);
		answer();
	});
}
