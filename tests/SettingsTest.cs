/*
 * Checks that clicking the settings button opens its page and that a run hides the button until
 * the run ends. Also checks that ending a run logs one unityCallJava OnEndRun call.
 */
using Xunit;

public class SettingsTest : GameTest
{
	[Fact]
	public void SettingsButtonOpensThePageAndHidesDuringARun()
	{
		if (InOwnProcess())
			return;

		Example.Boot();
		Example.Command("click SettingsButton");
		Assert.True(SettingsPage.i.gameObject.activeSelf);

		Example.Command("start");
		Assert.False(SettingsButton.i.gameObject.activeSelf);
		Example.Command("end");
		Assert.True(SettingsButton.i.gameObject.activeSelf);
	}

	[Fact]
	public void EndOfRunTellsTheActivityAndRefreshes()
	{
		if (InOwnProcess())
			return;

		Example.Boot();
		Example.Command("start");
		Example.Command("end");

		Assert.Single(Logged("unityCallJava OnEndRun"));
		// After the run ends, the continue page must be both inactive and disabled.
		Assert.False(ContinuePage.i.gameObject.activeSelf || ContinuePage.i.enabled);
		Assert.True(SettingsButton.i.gameObject.activeSelf);
	}
}
