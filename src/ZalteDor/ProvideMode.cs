namespace ZalteDor
{
	/// <summary>
	/// Full: every ad; Restricted: the ads a premium player still gets.
	/// </summary>
	public enum ProvideMode
	{
		Full, Restricted
	}
}
