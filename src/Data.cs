/*
 * Every method is a single PlayerPrefs call, and bools are stored as ints, so LoadInt and LoadBool
 * can read the same key.
 */
using UnityEngine;

/// <summary>
/// The game's saved data, in PlayerPrefs; a bool is saved as the int 1 or 0.
/// </summary>
public static class Data
{
	public static bool HasKey(string key) => PlayerPrefs.HasKey(key);

	public static int LoadInt(string key, int defaultValue) => PlayerPrefs.GetInt(key, defaultValue);

	public static void SaveInt(string key, int value) => PlayerPrefs.SetInt(key, value);

	/// <summary>
	/// A stored 2 or -1 reads as false, and an absent key gives defaultValue after it is turned
	/// into 1 or 0.
	/// </summary>
	public static bool LoadBool(string key, bool defaultValue) => PlayerPrefs.GetInt(key, defaultValue ? 1 : 0) == 1;

	public static void SaveBool(string key, bool value) => PlayerPrefs.SetInt(key, value ? 1 : 0);

	public static string LoadString(string key) => PlayerPrefs.GetString(key);

	public static string LoadString(string key, string defaultValue) => PlayerPrefs.GetString(key, defaultValue);

	public static void SaveString(string key, string value) => PlayerPrefs.SetString(key, value);

	public static void Save() => PlayerPrefs.Save();

	/// <summary>
	/// Clears every PlayerPrefs key, not only the ones this class saved.
	/// </summary>
	public static void Reset() => PlayerPrefs.DeleteAll();
}
