// Stand-in for the Unity engine's Random.
namespace UnityEngine
{
	public static class Random
	{
		/// <summary>A number from 0 to 1.</summary>
		public static float value => System.Random.Shared.NextSingle();
	}
}
