/// <summary>
/// JuiceGameCenter calls OnLeaderboardReady first, then OnScoreLoaded once for each score entry of
/// the player.
/// </summary>
public interface ILeaderboardScoreCallback
{
	void OnLeaderboardReady();
	void OnScoreLoaded(ScoreDetails details);
}
