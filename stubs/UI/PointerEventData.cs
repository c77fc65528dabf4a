// Stand-in for the Unity event system's PointerEventData.
namespace UnityEngine.EventSystems
{
	public class PointerEventData
	{
		public Vector2 position;
		public bool used;

		public void Use() => used = true;
	}
}
