// Stand-in for the Unity UI Image (nothing is drawn here).
namespace UnityEngine.UI
{
	public class Image : MonoBehaviour
	{
	}
}
