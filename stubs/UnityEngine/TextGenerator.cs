// Stand-in for the Unity engine's TextGenerator: four vertices a character, top left first, bottom right third.
using System.Collections.Generic;

namespace UnityEngine
{
	public struct UIVertex
	{
		public Vector3 position;
	}

	public sealed class TextGenerator
	{
		public int characterCount;
		public IList<UIVertex> verts = new List<UIVertex>();
	}
}
