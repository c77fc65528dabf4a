public static class Translator
{
	/// <summary>
	/// The game ships no translations, so there is nothing to load.
	/// </summary>
	public static void Load()
	{
	}
}
