// Stand-in for the GameAnalytics SDK (an analytics service, not rebuilt): design events are printed.
using UnityEngine;

namespace GameAnalyticsSDK
{
	public class GameAnalytics : MonoBehaviour
	{
		public static Settings SettingsGA { get; } = new Settings();

		public static void Initialize()
		{
			for (int i = 0; i < SettingsGA.Platforms.Count; i++)
				Debug.Log($"[GameAnalytics] initialized for {SettingsGA.Platforms[i]} build {SettingsGA.Build[i]}");
		}

		public static void NewDesignEvent(string eventName) => Debug.Log($"[GameAnalytics] design event \"{eventName}\"");

		public static void NewDesignEvent(string eventName, float eventValue) => Debug.Log($"[GameAnalytics] design event \"{eventName}\" {eventValue}");
	}
}
