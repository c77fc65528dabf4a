// Stand-in for the Unity engine's GameObject: its components, the active state that wakes them, its children.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public sealed class GameObject : Object
	{
		internal static readonly List<GameObject> live = new List<GameObject>();

		internal readonly List<Component> components = new List<Component>();
		/// <summary>The file a prefab loaded by Resources was read from; such a prefab is not in the scene.</summary>
		internal readonly string prefab;

		public Transform transform { get; }
		public bool activeSelf { get; internal set; } = true;
		public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		public GameObject() : this("New Game Object") { }

		public GameObject(string name, params Type[] components) : this(name, (string)null)
		{
			foreach (var type in components)
				AddComponent(type);
		}

		internal GameObject(string name, string prefab)
		{
			this.name = name;
			this.prefab = prefab;
			transform = new Transform { gameObject = this };
			if (prefab == null)
				live.Add(this);
		}

		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

		/// <summary>
		/// On an active object a MonoBehaviour wakes at once; on an inactive one, when the object first becomes active.
		/// </summary>
		public Component AddComponent(Type type)
		{
			var component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			components.Add(component);
			if (activeInHierarchy)
				(component as MonoBehaviour)?.Wake();
			return component;
		}

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

		public Component GetComponent(Type type) => components.FirstOrDefault(type.IsInstanceOfType);

		public void SetActive(bool value)
		{
			if (activeSelf == value)
				return;

			activeSelf = value;
			Debug.Log($"[Unity] {name} {(value ? "shown" : "hidden")}");

			foreach (var behaviour in Hierarchy().SelectMany(o => o.components).OfType<MonoBehaviour>().ToList())
				if (behaviour.gameObject.activeInHierarchy)
					behaviour.Wake();
		}

		/// <summary>The active object of that name in the scene, or null.</summary>
		public static GameObject Find(string name) => live.FirstOrDefault(o => o.name == name && o.activeInHierarchy);

		internal void Destroy()
		{
			foreach (var child in transform.children.ToList())
				child.gameObject.Destroy();

			live.Remove(this);
			transform.parent?.children.Remove(transform);

			foreach (var behaviour in components.OfType<MonoBehaviour>())
				if (behaviour.awoken)
					behaviour.Send("OnDestroy");
		}

		private IEnumerable<GameObject> Hierarchy() => transform.children.SelectMany(child => child.gameObject.Hierarchy()).Prepend(this);
	}
}
