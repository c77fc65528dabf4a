// Stand-in for the Unity engine's CanvasGroup: a Button under one that is not interactable takes no click.
namespace UnityEngine
{
	public sealed class CanvasGroup : Behaviour
	{
		public float alpha = 1f;
		public bool blocksRaycasts = true;
		public bool interactable = true;
	}
}
