using System.Reflection;
using UnityEngine;
using Xunit;

public class LeaderboardTest : GameTest
{
	[Fact]
	public void SentScoreComesBackAsTheBestScoreAndTheButtonShowsIt()
	{
		if (InOwnProcess())
			return;

		// Reads the private board id by reflection, so the test follows the constant.
		var board = (string)typeof(GameCenterButton).GetField("LEADERBOARD_ID", BindingFlags.NonPublic | BindingFlags.Static).GetRawConstantValue();
		Example.Boot();
		Engine.Wait(1f);
		GameCenter.SendScore(42, GameCenterButton.i);
		Engine.Wait(1f);
		GameCenter.RegisterScore(board, GameCenterButton.i);
		Engine.Wait(1f);
		// The reported score must come back saved as the string best score.
		Assert.Equal("42", PlayerPrefs.GetString("BestScore"));

		Example.Command("click GameCenterButton");
		Assert.Single(Logged($"[Social] leaderboards: {board} 42"));
	}
}
