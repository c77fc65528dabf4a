/*
 * Sends analytics events through JuiceAnalytics. If the player is in an A/B test cohort, each
 * event is also sent a second time, tagged with the app version and cohort name. The cohort is
 * read once in Start into a static field that ForceCohort can overwrite. A "Game Played" event
 * goes out whenever a run starts.
 */
using UnityEngine;
using System;
using ZalteDor;

public sealed class Analytics : Essential<Analytics>
{
	private static Config.Cohort cohort;

	private void Start()
	{
		SetCohort();
	}

	public static void SendEvent(string eventName)
	{
		JuiceAnalytics.SendEvent(eventName);
		Device.Log($"Sending Event \"{eventName}\"");

		if (HasNoCohort())
			return;

		// For example, app version 1.0, event Win and cohort member X give "AB Test:1.0:Win:X".
		JuiceAnalytics.SendEvent($"AB Test:{Application.version}:{eventName}:{cohort}");
		Device.Log($"Sending Event \"AB Test:{Application.version}:{eventName}:{cohort}\"");
	}

	public static void SendEvent(string eventName, float value)
	{
		JuiceAnalytics.SendEvent(eventName, value);
		Device.Log($"Sending Event \"{eventName}\" with value {value}");

		if (HasNoCohort())
			return;

		JuiceAnalytics.SendEvent($"AB Test:{Application.version}:{eventName}:{cohort}", value);
		Device.Log($"Sending Event \"AB Test:{Application.version}:{eventName}:{cohort}\" with value {value}");
	}

	private void SetCohort()
	{
		cohort = JuiceAnalytics.GetCohort();

		if (cohort == Config.Cohort.None)
			Device.Log("Player has no cohort");
		else
			Device.Log($"Player is in cohort \"{cohort}\"");
	}

	public static void ForceCohort(string forcedCohort)
	{
		try
		{
			// If the name is not an enum member, Parse throws and the exception is swallowed, so
			// the previous cohort stays.
			cohort = (Config.Cohort)Enum.Parse(typeof(Config.Cohort), forcedCohort);
		}
		catch
		{
		}
	}

	public static Config.Cohort GetCohort() => cohort;

	public static bool HasNoCohort() => cohort == Config.Cohort.None;

	protected override void OnStartRun(Run run)
	{
		SendEvent("Game Played");
	}
}
