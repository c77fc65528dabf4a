using System.Collections.Generic;
using UnityEngine;
using Xunit;
using ZalteDor;

public class MoPubTest : GameTest
{
	/// <summary>
	/// Turns each callback into an entry in one list, so a test checks both which ad reported and
	/// in what order.
	/// </summary>
	private sealed class Listener : IBannerCallback, IInterstitialCallback
	{
		public readonly List<string> heard = new List<string>();

		public void OnBannerLoaded(float height) => heard.Add("banner " + height);
		public void OnBannerNotLoaded() => heard.Add("no banner");
		public void OnInterstitialLoaded() => heard.Add("interstitial");
		public void OnInterstitialNotLoaded() => heard.Add("no interstitial");
	}

	[Fact]
	public void InterstitialShowsPastTheCooldownAndCompletesOnce()
	{
		if (InOwnProcess())
			return;

		Example.Boot();
		Engine.Wait(1f);
		Assert.Single(Logged("[MoPub] SDK initialized"));
		Assert.True(Interstitial.IsLoaded());

		// With the second waited after boot, Show comes 31 seconds in; its completion waits for
		// the dismissal, which comes within the next six seconds.
		Engine.Wait(30f);
		int completions = 0;
		Interstitial.Show(() => completions++);
		Assert.Equal(0, completions);

		Engine.Wait(6f);
		Assert.Equal(1, completions);
		Assert.Single(Logged("[MoPub] interstitial dismissed"));
		Assert.Single(Logged("[GameAnalytics] design event \"Ad Shown:Interstitial\""));
		Assert.True(Interstitial.IsLoaded());
	}

	[Fact]
	public void InterstitialWaitsForTheCooldownOrThreeRunsUnlessForced()
	{
		if (InOwnProcess())
			return;

		Example.Boot();
		Engine.Wait(1f);
		int completions = 0;
		// One second after boot, Show completes at once and nothing is shown, while Force shows
		// the ad and completes within a second.
		Interstitial.Show(() => completions++);
		Assert.Equal(1, completions);
		Engine.Wait(1f);
		Assert.Empty(Logged("[MoPub] interstitial shown"));

		Interstitial.Force(() => completions++);
		Engine.Wait(1f);
		Assert.Equal(2, completions);
		Assert.Single(Logged("[MoPub] interstitial shown"));

		// After three run starts, Show displays the ad: a third completion and a second "shown"
		// line.
		for (int run = 0; run < 3; run++)
			Example.Command("start");
		Interstitial.Show(() => completions++);
		Engine.Wait(1f);
		Assert.Equal(3, completions);
		Assert.Equal(2, Logged("[MoPub] interstitial shown").Length);
	}

	[Fact]
	public void BannerShowsAndHidesAndRestrictedModeDisablesBoth()
	{
		if (InOwnProcess())
			return;

		var listener = new Listener();
		Banner.RegisterCallback(listener);
		Interstitial.RegisterCallback(listener);
		Example.Boot();
		Engine.Wait(1f);
		// Registered before boot, the listener first hears the interstitial load; the banner loads
		// only after Show, at height 50.
		Assert.Empty(Logged("[MoPub] banner loaded"));

		Banner.Show();
		Engine.Wait(1f);
		Assert.Equal(new[] { "interstitial", "banner 50" }, listener.heard);

		Banner.Hide();
		Assert.Single(Logged("[MoPub] banner destroyed"));
		Assert.Equal("no banner", listener.heard[2]);

		AdsSettings.SetProvideMode(ProvideMode.Restricted);
		Engine.Wait(1f);
		// Restricted mode unloads both ads, each reported once as entries 3 and 4; the count of
		// five rules out any further entry.
		Assert.Equal(new[] { "no banner", "no interstitial" }, listener.heard.GetRange(3, 2));
		Assert.Equal(5, listener.heard.Count);
		Assert.False(Banner.IsLoaded() || Interstitial.IsLoaded());
	}

	[Fact]
	public void FailingLoadsPauseFetchingForTenSeconds()
	{
		if (InOwnProcess())
			return;

		MoPubAndroid.loadsFail = true;
		Example.Boot();
		Engine.Wait(9f);
		// The test expects five failed loads within nine seconds and, once loads stop failing, a
		// loaded interstitial by second eleven.
		Assert.Equal(5, Logged("Interstitial failed to load").Length);

		MoPubAndroid.loadsFail = false;
		Engine.Wait(2f);
		Assert.True(Interstitial.IsLoaded());
	}

	[Fact]
	public void FetchWithoutInternetWaitsForTheConnection()
	{
		if (InOwnProcess())
			return;

		// Going offline before boot keeps the first fetch from loading anything until "online".
		Example.Command("offline");
		Example.Boot();
		Engine.Wait(1f);
		Assert.False(Interstitial.IsLoaded());

		Example.Command("online");
		Engine.Wait(1f);
		Assert.True(Interstitial.IsLoaded());
	}
}
