// Stand-in for the Unity event system: the host hands clicks and taps to the objects itself.
namespace UnityEngine.EventSystems
{
	public interface IPointerDownHandler
	{
		void OnPointerDown(PointerEventData eventData);
	}

	public class EventSystem : MonoBehaviour
	{
	}
}
