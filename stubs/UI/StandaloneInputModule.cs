// Stand-in for the Unity event system's StandaloneInputModule.
namespace UnityEngine.EventSystems
{
	public class StandaloneInputModule : MonoBehaviour
	{
	}
}
