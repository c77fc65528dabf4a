// Stand-in for the MoPub SDK's MoPubManager: the events through which MoPubAndroid answers.
using System;

/// <summary>
/// These are plain fields, which any code may set or invoke, whereas the SDK declares them as
/// events.
/// </summary>
public static class MoPubManager
{
	public static Action<string> OnSdkInitalizedEvent;
	public static Action<string, float> OnAdLoadedEvent;
	public static Action<string, string> OnAdFailedEvent;
	public static Action<string> OnAdClickedEvent;
	public static Action<string> OnInterstitialLoadedEvent;
	public static Action<string, string> OnInterstitialFailedEvent;
	public static Action<string> OnInterstitialExpiredEvent;
	public static Action<string> OnInterstitialShownEvent;
	public static Action<string> OnInterstitialClickedEvent;
	public static Action<string> OnInterstitialDismissedEvent;
	public static Action<string> OnRewardedVideoClosedEvent;
}
