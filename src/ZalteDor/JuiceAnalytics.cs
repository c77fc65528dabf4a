using System.Collections.Generic;
using GameAnalyticsSDK;
using GameAnalyticsSDK.Events;
using UnityEngine;

namespace ZalteDor
{
	public sealed class JuiceAnalytics : Essential<JuiceAnalytics>
	{
		private const string COHORT_DATA_KEY = "triojgirtgjiugrhjiut";
		private const string FIRST_VERSION_INSTALLED_KEY = "thgujokjoiqsjabnnaoz";

		private static Config.Cohort cohort;
		private static GameAnalytics gameAnalytics;

		private static readonly Queue<Event> eventsToSend = new Queue<Event>();

		protected override void Awake ()
		{
			base.Awake ();

			gameAnalytics = new GameObject("GameAnalytics", typeof(GA_SpecialEvents), typeof(GameAnalytics)).GetComponent<GameAnalytics>();
			PrepareGameAnalytics ();
			GameAnalytics.Initialize ();

			if (!Data.HasKey (FIRST_VERSION_INSTALLED_KEY))
			{
				Data.SaveString (FIRST_VERSION_INSTALLED_KEY, Application.version);
			}

			SetCohort ();

			while (eventsToSend.Count > 0)
			{
				var evt = eventsToSend.Dequeue ();

				if (evt.hasValue)
				{
					SendEvent (evt.name, evt.value);
				}
				else
				{
					SendEvent (evt.name);
				}
			}
		}

		private static void SetCohort ()
		{
			if (Data.LoadString (FIRST_VERSION_INSTALLED_KEY) != Application.version)
			{
				return;
			}

			if (Data.HasKey (COHORT_DATA_KEY))
			{
				try
				{
					cohort = (Config.Cohort)System.Enum.Parse (typeof(Config.Cohort), Data.LoadString (COHORT_DATA_KEY));
				}
				// ReSharper disable once EmptyGeneralCatchClause
				catch
				{
				}
			}
			else
			{
				var cohortNames = System.Enum.GetNames (typeof(Config.Cohort));
				var randomValue = UnityEngine.Random.value;

				if (randomValue < Config.COHORT_PERCENTAGE * (cohortNames.Length - 1))
				{
					try
					{
						cohort = (Config.Cohort)System.Enum.Parse (typeof(Config.Cohort), cohortNames[Mathf.FloorToInt (randomValue / Config.COHORT_PERCENTAGE) + 1]);
					}
					// ReSharper disable once EmptyGeneralCatchClause
					catch
					{
					}
				}

				Data.SaveString (COHORT_DATA_KEY, cohort.ToString ());
			}
		}

		public static Config.Cohort GetCohort ()
		{
			return cohort;
		}

		public static void SendEvent (string eventName)
		{
			Debug.Log ("FUCKING SHIT " + (gameAnalytics == null));

			if (gameAnalytics == null)
			{
				eventsToSend.Enqueue (new Event (eventName));
			}
			else
			{
				GameAnalytics.NewDesignEvent (eventName);
			}
		}

		public static void SendEvent (string eventName, float value)
		{
			if (gameAnalytics == null)
			{
				eventsToSend.Enqueue (new Event (eventName, value));
			}
			else
			{
				GameAnalytics.NewDesignEvent (eventName, value);
			}
		}

		private static void PrepareGameAnalytics ()
		{
#if UNITY_IOS
			AddOrUpdateGAPlatform (RuntimePlatform.IPhonePlayer, Config.GAME_ANALYTICS_IOS_GAME_KEY, Config.GAME_ANALYTICS_IOS_SECRET_KEY);

			if (Config.GAME_ANALYTICS_ANDROID_GAME_KEY.Length != 0 && Config.GAME_ANALYTICS_ANDROID_SECRET_KEY.Length != 0)
			{
				AddOrUpdateGAPlatform (RuntimePlatform.Android, Config.GAME_ANALYTICS_ANDROID_GAME_KEY, Config.GAME_ANALYTICS_ANDROID_SECRET_KEY);
			}
			else if (GameAnalytics.SettingsGA.Platforms.Contains (RuntimePlatform.Android))
			{
				RemoveGAPlatform (RuntimePlatform.Android);
			}
#elif UNITY_ANDROID
			if (Config.GAME_ANALYTICS_ANDROID_GAME_KEY.Length != 0 && Config.GAME_ANALYTICS_ANDROID_SECRET_KEY.Length != 0)
			{
				AddOrUpdateGAPlatform (RuntimePlatform.Android, Config.GAME_ANALYTICS_ANDROID_GAME_KEY, Config.GAME_ANALYTICS_ANDROID_SECRET_KEY);
			}

			if (Config.GAME_ANALYTICS_IOS_GAME_KEY.Length != 0 && Config.GAME_ANALYTICS_IOS_SECRET_KEY.Length != 0)
			{
				AddOrUpdateGAPlatform (RuntimePlatform.IPhonePlayer, Config.GAME_ANALYTICS_IOS_GAME_KEY, Config.GAME_ANALYTICS_IOS_SECRET_KEY);
			}
			else if (GameAnalytics.SettingsGA.Platforms.Contains (RuntimePlatform.IPhonePlayer))
			{
				RemoveGAPlatform (RuntimePlatform.IPhonePlayer);
			}
#endif

			GameAnalytics.SettingsGA.InfoLogBuild = false;
			GameAnalytics.SettingsGA.InfoLogEditor = false;
			GameAnalytics.SettingsGA.UsePlayerSettingsBuildNumber = true;
		}

		private static void AddOrUpdateGAPlatform (RuntimePlatform platform, string gameKey, string secretKey)
		{
			if (!GameAnalytics.SettingsGA.Platforms.Contains (platform))
			{
				GameAnalytics.SettingsGA.AddPlatform (platform);
			}

			var platformIndex = GameAnalytics.SettingsGA.Platforms.IndexOf (platform);
			GameAnalytics.SettingsGA.UpdateGameKey (platformIndex, gameKey);
			GameAnalytics.SettingsGA.UpdateSecretKey (platformIndex, secretKey);
			GameAnalytics.SettingsGA.Build[platformIndex] = Application.version;
		}

		private static void RemoveGAPlatform (RuntimePlatform platform)
		{
			if (GameAnalytics.SettingsGA.Platforms.Contains (platform))
			{
				var platformIndex = GameAnalytics.SettingsGA.Platforms.IndexOf (platform);
				GameAnalytics.SettingsGA.RemovePlatformAtIndex (platformIndex);
			}
		}

		private struct Event
		{
			public readonly string name;
			public readonly bool hasValue;
			public readonly float value;

			public Event (string name)
			{
				this.name = name;
				hasValue = false;
				value = 0.0f;
			}

			public Event (string name, float value)
			{
				this.name = name;
				hasValue = true;
				this.value = value;
			}
		}
	}
}
