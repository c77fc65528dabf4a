// Stand-in for the Unity engine's Time: the engine's clock, which each frame advances (Engine.STEP).
namespace UnityEngine
{
	public static class Time
	{
		public static float unscaledTime { get; internal set; }
	}
}
