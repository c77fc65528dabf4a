/*
 * Checks that the rating prompt needs fifteen ended games, counted across two starts, and then
 * appears only on a refresh made while online.
 */
using UnityEngine;
using Xunit;

public class RaterTest : GameTest
{
	[Fact]
	public void FifteenthEndedGameShowsThePromptAcrossStarts()
	{
		if (InOwnProcess(starts: 2))
			return;

		Example.Boot();
		Engine.Wait(60f);
		Example.Command("start");
		Example.Command("end");
		// The first start ends games one to fourteen and expects no prompt, so the second start's
		// single game makes fifteen.
		if (start == 1)
		{
			for (int game = 2; game <= 14; game++)
			{
				Example.Command("start");
				Example.Command("end");
			}
			Assert.Empty(Logged("[RateBox]"));
			return;
		}

		Assert.Single(Logged("[RateBox] Like the game?"));
	}

	[Fact]
	public void PromptWaitsForTheDelayAndTheInternet()
	{
		if (InOwnProcess())
			return;

		Example.Boot();
		for (int game = 1; game <= 15; game++)
		{
			Example.Command("start");
			Example.Command("end");
		}
		Assert.Single(Logged("RATER : Showing"));

		// The refresh made while offline shows nothing, and only the next one, made once online,
		// does.
		Example.Command("offline");
		Engine.Wait(60f);
		GameCamera.InitiateRefresh();
		Example.Command("online");
		Assert.Empty(Logged("[RateBox]"));

		GameCamera.InitiateRefresh();
		Assert.Single(Logged("[RateBox]"));
	}
}
