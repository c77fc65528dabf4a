/*
 * Checks that booting creates every listed singleton, and that the settings button is active
 * afterwards even though the callback passed to Boot hides it.
 */
using UnityEngine;
using Xunit;
using ZalteDor;

public class StartupTest : GameTest
{
	[Fact]
	public void BootCreatesEveryEssentialAndRefreshesTheScene()
	{
		if (InOwnProcess())
			return;

		Example.Boot(() => SettingsButton.i.Hide());

		Assert.All(new Object[] { Juice.i, Analytics.i, GameCenter.i, JuiceRater.i, Premium.i, Store.i, Device.i, Banner.i, Interstitial.i,
			JuiceAnalytics.i, JuiceGDPR.i, JuiceIAP.i, JuiceGameCenter.i }, Assert.NotNull);
		Assert.True(SettingsButton.i.gameObject.activeSelf);
	}
}
