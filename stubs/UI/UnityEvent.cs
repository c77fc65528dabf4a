// Stand-in for the Unity engine's UnityEvent.
namespace UnityEngine.Events
{
	public delegate void UnityAction();

	public class UnityEvent
	{
		private UnityAction listeners;

		public void AddListener(UnityAction call) => listeners += call;

		public void Invoke() => listeners?.Invoke();
	}
}
