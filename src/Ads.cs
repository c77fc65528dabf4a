/*
 * Sends each ad request to the Android activity as a command string. Every method except the two
 * availability checks gets the activity Unity runs in from UnityPlayer.currentActivity and calls
 * its unityCallJava method with a fixed command name, so the Java side decides what each command
 * does. Nothing comes back to C#, and each call opens and disposes its own JNI wrappers. No state
 * is kept between calls, so the methods can be called in any order.
 */
using System;
using UnityEngine;
using ZalteDor;

public static class Ads
{
	/// <summary>
	/// The using blocks release the local JNI references to UnityPlayer and the activity once the
	/// call returns, so repeated calls do not pile up references.
	/// </summary>
	public static void ShowBanner()
	{
		using (var unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		using (var activityContext = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
			activityContext.Call("unityCallJava", "ShowBanner");
	}

	public static void HideBanner()
	{
		using (var unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		using (var activityContext = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
			activityContext.Call("unityCallJava", "HideBanner");
	}

	/// <summary>
	/// The Java side receives only the command name. ForceInterstitial below differs only in that
	/// name, so any difference between the two is made in Java.
	/// </summary>
	public static void ShowInterstitial(Action onComplete)
	{
		using (var unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		using (var activityContext = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
			activityContext.Call("unityCallJava", "ShowInterstitial");
	}

	public static void ForceInterstitial(Action onComplete)
	{
		using (var unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		using (var activityContext = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
			activityContext.Call("unityCallJava", "ForceInterstitial");
	}

	/// <summary>
	/// Returns a constant true and does not ask the Java side.
	/// </summary>
	public static bool IsInterstitialAvailable() => true;

	/// <summary>
	/// The command is the string "ShowRewardedVideo", the same as the method name.
	/// </summary>
	public static void ShowRewardedVideo(Action<bool> onComplete)
	{
		using (var unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		using (var activityContext = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
			activityContext.Call("unityCallJava", "ShowRewardedVideo");
	}

	public static bool IsRewardedVideoAvailable() => true;

	/// <summary>
	/// Each register and unregister method below sends a command named after itself, so the Java
	/// side sees them only as separate commands.
	/// </summary>
	public static void RegisterBannerCallback(IBannerCallback callback)
	{
		using (var unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		using (var activityContext = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
			activityContext.Call("unityCallJava", "RegisterBannerCallback");
	}

	public static void UnregisterBannerCallback(IBannerCallback callback)
	{
		using (var unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		using (var activityContext = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
			activityContext.Call("unityCallJava", "UnregisterBannerCallback");
	}

	public static void RegisterInterstitialCallback(IInterstitialCallback callback)
	{
		using (var unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		using (var activityContext = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
			activityContext.Call("unityCallJava", "RegisterInterstitialCallback");
	}

	public static void UnregisterInterstitialCallback(IInterstitialCallback callback)
	{
		using (var unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		using (var activityContext = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
			activityContext.Call("unityCallJava", "UnregisterInterstitialCallback");
	}

	public static void RegisterRewardedVideoCallback(IRewardedVideoCallback callback)
	{
		using (var unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		using (var activityContext = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
			activityContext.Call("unityCallJava", "RegisterRewardedVideoCallback");
	}

	public static void UnregisterRewardedVideoCallback(IRewardedVideoCallback callback)
	{
		using (var unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		using (var activityContext = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
			activityContext.Call("unityCallJava", "UnregisterRewardedVideoCallback");
	}
}
