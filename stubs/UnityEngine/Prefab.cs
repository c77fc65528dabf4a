// Stand-in for the Unity engine's prefab instantiation. A prefab file is a JSON array of objects, the root
// first: {"name", "parent" (not on the root), "components": {"Full.TypeName": {"field": value}}}. A field
// that holds a component names the object that carries it.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text.Json;

namespace UnityEngine
{
	internal static class Prefab
	{
		private static readonly JsonSerializerOptions options = new JsonSerializerOptions { IncludeFields = true };

		/// <summary>
		/// Builds the objects inactive, sets their fields, then activates the root, so every Awake sees
		/// its fields set.
		/// </summary>
		internal static GameObject Build(string json)
		{
			var objects = new Dictionary<string, GameObject>();
			var fields = new List<(Component, JsonElement)>();
			GameObject root = null;

			foreach (var entry in JsonDocument.Parse(json).RootElement.EnumerateArray())
			{
				var gameObject = new GameObject(entry.GetProperty("name").GetString());
				if (root == null)
				{
					root = gameObject;
					root.activeSelf = false;
				}
				else
					gameObject.transform.SetParent(objects[entry.GetProperty("parent").GetString()].transform);

				objects[gameObject.name] = gameObject;
				foreach (var component in entry.GetProperty("components").EnumerateObject())
					fields.Add((gameObject.AddComponent(FindType(component.Name)), component.Value));
			}

			foreach (var (component, values) in fields)
				foreach (var value in values.EnumerateObject())
				{
					var field = component.GetType().GetField(value.Name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
					field.SetValue(component, typeof(Component).IsAssignableFrom(field.FieldType)
						? objects[value.Value.GetString()].GetComponent(field.FieldType)
						: value.Value.Deserialize(field.FieldType, options));
				}

			root.SetActive(true);
			return root;
		}

		private static Type FindType(string name) => AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(name)).First(t => t != null);
	}
}
