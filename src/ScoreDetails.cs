/// <summary>
/// The player's score on a leaderboard.
/// </summary>
public struct ScoreDetails
{
	public long score;
}
