/*
 * Checks through the "unityCallJava" lines logged that boot plus one frame requests the banner
 * once, and that each of ten Ads commands called with null reaches the Android side once.
 */
using UnityEngine;
using Xunit;

public class AdsTest : GameTest
{
	[Fact]
	public void EachCommandReachesTheAndroidActivity()
	{
		if (InOwnProcess())
			return;

		Example.Boot();
		Engine.Frame();
		Assert.Single(Logged("unityCallJava ShowBanner"));

		Ads.HideBanner();
		Ads.ShowInterstitial(null);
		Ads.ForceInterstitial(null);
		Ads.ShowRewardedVideo(null);
		Ads.RegisterBannerCallback(null);
		Ads.UnregisterBannerCallback(null);
		Ads.RegisterInterstitialCallback(null);
		Ads.UnregisterInterstitialCallback(null);
		Ads.RegisterRewardedVideoCallback(null);
		Ads.UnregisterRewardedVideoCallback(null);

		// The prefix with its space keeps RegisterBannerCallback from matching the
		// UnregisterBannerCallback line, since Logged matches any line that contains the text.
		foreach (var command in new[] { "HideBanner", "ShowInterstitial", "ForceInterstitial", "ShowRewardedVideo", "RegisterBannerCallback", "UnregisterBannerCallback",
			"RegisterInterstitialCallback", "UnregisterInterstitialCallback", "RegisterRewardedVideoCallback", "UnregisterRewardedVideoCallback" })
			Assert.Single(Logged("unityCallJava " + command));
		Assert.True(Ads.IsInterstitialAvailable() && Ads.IsRewardedVideoAvailable());
	}
}
