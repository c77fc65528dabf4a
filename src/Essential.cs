using UnityEngine;

/// <summary>
/// A service that Juice creates at startup, on an object of its own kept across scenes.
/// </summary>
public abstract class Essential<T> : Singleton<T> where T : Essential<T>
{
	protected static T instance => i;

	/// <summary>
	/// Declared here, not on a base class, so that Juice finds it with GetMethod("Setup").
	/// </summary>
	public static void Setup()
	{
		if (i != null)
			return;

		var gameObject = new GameObject("SYSTEM_OBJECT " + typeof(T).Name);
		DontDestroyOnLoad(gameObject);
		gameObject.AddComponent<T>();
	}
}
