// Stand-in for the GameAnalytics SDK's settings: the platforms, their keys and builds.
using System.Collections.Generic;
using UnityEngine;

namespace GameAnalyticsSDK
{
	public class Settings
	{
		public List<RuntimePlatform> Platforms = new List<RuntimePlatform>();
		public List<string> Build = new List<string>();
		public bool InfoLogBuild, InfoLogEditor, UsePlayerSettingsBuildNumber;

		private readonly List<string> gameKeys = new List<string>(), secretKeys = new List<string>();

		public void AddPlatform(RuntimePlatform platform)
		{
			Platforms.Add(platform);
			Build.Add("");
			gameKeys.Add("");
			secretKeys.Add("");
		}

		public void RemovePlatformAtIndex(int index)
		{
			Platforms.RemoveAt(index);
			Build.RemoveAt(index);
			gameKeys.RemoveAt(index);
			secretKeys.RemoveAt(index);
		}

		public void UpdateGameKey(int index, string gameKey) => gameKeys[index] = gameKey;

		public void UpdateSecretKey(int index, string secretKey) => secretKeys[index] = secretKey;
	}
}
