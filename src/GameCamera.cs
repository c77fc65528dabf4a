public static class GameCamera
{
	/// <summary>
	/// Starts the game's refresh: every Neuron hears OnRefresh.
	/// </summary>
	public static void InitiateRefresh()
	{
		Neuron.Refresh();
	}
}
