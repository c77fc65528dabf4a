/*
 * Passes leaderboard score submission, score registration and display straight to JuiceGameCenter,
 * with no state or checks of its own.
 */
using ZalteDor;

public sealed class GameCenter : Essential<GameCenter>
{
	public static void SendScore(long score, ILeaderboardScoreCallback callback)
	{
		JuiceGameCenter.SendScore(score, callback);
	}

	public static void Show()
	{
		JuiceGameCenter.Show();
	}

	public static void RegisterScore(string ID, ILeaderboardScoreCallback callback)
	{
		JuiceGameCenter.RegisterScore(ID, callback);
	}
}
