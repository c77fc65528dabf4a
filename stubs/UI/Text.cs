// Stand-in for the Unity UI Text. Its layout is one line of fixed cells: character i spans x from
// i * CELL_WIDTH to (i + 1) * CELL_WIDTH and y from 0 to LINE_HEIGHT, from the object's position.
namespace UnityEngine.UI
{
	public class Text : MonoBehaviour
	{
		public const float CELL_WIDTH = 10f;
		public const float LINE_HEIGHT = 20f;

		public string text = "";
		public Color color;

		public TextGenerator cachedTextGenerator
		{
			get
			{
				var generator = new TextGenerator { characterCount = text.Length };
				for (int i = 0; i < text.Length; i++)
				{
					float left = i * CELL_WIDTH, right = left + CELL_WIDTH;
					generator.verts.Add(new UIVertex { position = new Vector3(left, LINE_HEIGHT, 0f) });
					generator.verts.Add(new UIVertex { position = new Vector3(right, LINE_HEIGHT, 0f) });
					generator.verts.Add(new UIVertex { position = new Vector3(right, 0f, 0f) });
					generator.verts.Add(new UIVertex { position = new Vector3(left, 0f, 0f) });
				}
				return generator;
			}
		}
	}
}
