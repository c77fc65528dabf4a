// Stand-in for the Unity engine's UnityEngine.Object: names, destruction, live copies of prefabs, lookup.
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }

		public static void Destroy(Object obj) => DestroyImmediate(obj);

		public static void DestroyImmediate(Object obj)
		{
			Debug.Log($"[Unity] {obj.name} destroyed");
			((GameObject)obj).Destroy();
		}

		public static void DontDestroyOnLoad(Object target) { }

		/// <summary>
		/// Only prefabs loaded by Resources are copied: the copy is built again from the prefab's file.
		/// </summary>
		public static T Instantiate<T>(T original) where T : Object => (T)(Object)Prefab.Build(((GameObject)(Object)original).prefab);

		public static T FindObjectOfType<T>() where T : Object => GameObject.live.SelectMany(o => o.components).OfType<T>().FirstOrDefault();
	}
}
