// Stand-in for the Unity engine's Transform: a position and the hierarchy.
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class Transform : Component
	{
		public Vector3 position;

		internal readonly List<Transform> children = new List<Transform>();

		public Transform parent { get; private set; }

		internal void SetParent(Transform newParent)
		{
			parent = newParent;
			newParent.children.Add(this);
		}
	}
}
