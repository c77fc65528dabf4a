/// <summary>
/// Saves the long as text under BestScore and flushes it, overwriting the stored value without
/// comparing the two.
/// </summary>
public static class Score
{
	private const string BEST_SCORE_KEY = "BestScore";

	public static void SetBestScore(long score)
	{
		Data.SaveString(BEST_SCORE_KEY, score.ToString());
		Data.Save();
	}
}
