// Stand-in for the Unity engine's Animation component (nothing is animated here).
namespace UnityEngine
{
	public sealed class Animation : Behaviour
	{
	}
}
