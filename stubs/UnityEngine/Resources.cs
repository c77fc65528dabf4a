// Stand-in for the Unity engine's Resources: a prefab is a JSON file (see Prefab) in Resources/ beside the program.
using System;
using System.IO;

namespace UnityEngine
{
	public static class Resources
	{
		public static T Load<T>(string path) where T : Object
		{
			var file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".json");
			return File.Exists(file) ? (T)(Object)new GameObject(path, File.ReadAllText(file)) : null;
		}
	}
}
