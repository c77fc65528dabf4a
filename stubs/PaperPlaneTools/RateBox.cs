// Replacement for the PaperPlaneTools RateBox plugin (outside code served by no registry): Show honours the
// delays and the internet condition it was given, then shows the prompt by printing it. Its clock is the
// wall clock at launch plus the engine's time, so frames count as seconds; the install time is kept in PlayerPrefs.
using System;
using System.Globalization;
using UnityEngine;

namespace PaperPlaneTools
{
	public class RateBox
	{
		private const string INSTALL_TIME_KEY = "PaperPlaneTools.RateBox.InstallTime";

		private static readonly double launchTime = DateTimeOffset.UtcNow.ToUnixTimeSeconds();

		private string appUrl;
		private RateBoxConditions conditions;
		private RateBoxTextSettings textSettings;

		public static RateBox Instance { get; } = new RateBox();

		public static string GetStoreUrl(string appleAppId, string googlePlayPackageName) =>
			Application.platform == RuntimePlatform.IPhonePlayer ? "https://itunes.apple.com/app/id" + appleAppId : "https://play.google.com/store/apps/details?id=" + googlePlayPackageName;

		public void Init(string appUrl, RateBoxConditions conditions, RateBoxTextSettings textSettings, RateBoxSettings settings)
		{
			this.appUrl = appUrl;
			this.conditions = conditions;
			this.textSettings = textSettings;
			if (!PlayerPrefs.HasKey(INSTALL_TIME_KEY))
				PlayerPrefs.SetString(INSTALL_TIME_KEY, Now().ToString(CultureInfo.InvariantCulture));
		}

		public void Show()
		{
			double installTime = double.Parse(PlayerPrefs.GetString(INSTALL_TIME_KEY), CultureInfo.InvariantCulture);
			if (Now() - installTime < conditions.DelayAfterInstallInSeconds || Time.unscaledTime < conditions.DelayAfterLaunchInSeconds)
				return;
			if (conditions.RequireInternetConnection && Application.internetReachability == NetworkReachability.NotReachable)
				return;

			Debug.Log($"[RateBox] {textSettings.Title} {textSettings.Message} [{textSettings.RateButtonTitle}] [{textSettings.PostponeButtonTitle}] [{textSettings.RejectButtonTitle}] {appUrl}");
		}

		private static double Now() => launchTime + Time.unscaledTime;
	}
}
