/// <summary>
/// One run of the game.
/// </summary>
public class Run
{
	public bool isBest;
}
