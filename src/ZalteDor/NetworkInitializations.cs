namespace ZalteDor
{
	/// <summary>
	/// What the ad networks need once MoPub is ready; this build mediates no network beyond MoPub.
	/// </summary>
	public static class NetworkInitializations
	{
		public static void Proceed()
		{
			Device.Log("NetworkInitializations : MoPub ready, no other network to initialize");
		}
	}
}
