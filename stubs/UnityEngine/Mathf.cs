// Stand-in for the Unity engine's Mathf.
namespace UnityEngine
{
	public static class Mathf
	{
		public static int FloorToInt(float f) => (int)System.Math.Floor(f);
	}
}
