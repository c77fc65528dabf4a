// Stand-in for the Unity UI Button: the host hands it a player's click.
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
	public class Button : MonoBehaviour
	{
		public bool interactable = true;
		public UnityEvent onClick = new UnityEvent();

		/// <summary>
		/// As in Unity, a click reaches onClick only on an active, enabled, interactable button under no
		/// CanvasGroup that forbids interaction.
		/// </summary>
		public void OnPointerClick(PointerEventData eventData)
		{
			for (var t = transform; t != null; t = t.parent)
				if (t.GetComponent<CanvasGroup>()?.interactable == false)
					return;

			if (isActiveAndEnabled && interactable)
				onClick.Invoke();
		}
	}
}
