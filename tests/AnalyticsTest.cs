/*
 * Checks that a run start logs one "Game Played" design event and no AB test line, that an event
 * sent before boot waits for boot, and that forcing an unknown cohort has no effect.
 */
using Xunit;

public class AnalyticsTest : GameTest
{
	[Fact]
	public void RunStartReachesGameAnalyticsAsGamePlayed()
	{
		if (InOwnProcess())
			return;

		Example.Boot();
		Example.Command("start");

		Assert.Single(Logged("[GameAnalytics] design event \"Game Played\""));
		Assert.Empty(Logged("AB Test:"));
	}

	[Fact]
	public void EventSentBeforeBootArrivesOnceGameAnalyticsIsUp()
	{
		if (InOwnProcess())
			return;

		Analytics.SendEvent("Early", 2f);
		Assert.Empty(Logged("[GameAnalytics]"));

		Example.Boot();

		Assert.Single(Logged("[GameAnalytics] design event \"Early\" 2"));
	}

	[Fact]
	public void ForcingAnUnknownCohortKeepsTheCohort()
	{
		// No boot and no own process: this runs in the runner itself.
		Analytics.ForceCohort("NoSuchCohort");

		Assert.Equal(Config.Cohort.None, Analytics.GetCohort());
	}
}
