// Stand-in for the Unity engine's PlayerPrefs: one JSON file, written at each change, so a second start
// remembers. The file is $PLAYERPREFS, else ~/.config/unity3d/<productName>/prefs.json.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		private static string file;
		private static Dictionary<string, string> prefs;

		private static Dictionary<string, string> Prefs()
		{
			if (prefs == null)
			{
				file = Environment.GetEnvironmentVariable("PLAYERPREFS") ?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "unity3d", Application.productName, "prefs.json");
				prefs = File.Exists(file) ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(file)) : new Dictionary<string, string>();
			}
			return prefs;
		}

		public static bool HasKey(string key) => Prefs().ContainsKey(key);

		/// <summary>
		/// Unlike Unity, which stores ints and strings as separate types, here an int is kept as
		/// its decimal text, so GetString reads SetInt's digits and GetInt throws on a stored
		/// string that is no int.
		/// </summary>
		public static int GetInt(string key, int defaultValue) => Prefs().TryGetValue(key, out var value) ? int.Parse(value) : defaultValue;

		public static void SetInt(string key, int value) => SetString(key, value.ToString());

		public static string GetString(string key, string defaultValue = "") => Prefs().TryGetValue(key, out var value) ? value : defaultValue;

		public static void SetString(string key, string value)
		{
			Prefs()[key] = value;
			Save();
		}

		public static void DeleteAll()
		{
			Prefs().Clear();
			Save();
		}

		public static void Save()
		{
			var json = JsonSerializer.Serialize(Prefs());
			Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(file)));
			File.WriteAllText(file, json);
		}
	}
}
