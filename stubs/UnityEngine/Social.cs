// Stand-in for the Unity engine's Social API and the sign-in service behind it (not rebuilt): the player
// signs in on the next frame, each leaderboard keeps the player's best score of the session, and the
// leaderboard UI is printed.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.SocialPlatforms;

namespace UnityEngine.SocialPlatforms
{
	public interface ILocalUser
	{
		string id { get; }
		bool authenticated { get; }
		void Authenticate(Action<bool> callback);
	}

	public interface IScore
	{
		string userID { get; }
		long value { get; }
	}
}

namespace UnityEngine
{
	public static class Social
	{
		private sealed class LocalUser : ILocalUser
		{
			public string id => Environment.UserName;
			public bool authenticated { get; private set; }

			public void Authenticate(Action<bool> callback) => Engine.Later(() => callback(authenticated = true));
		}

		private sealed class Score : IScore
		{
			public string userID { get; set; }
			public long value { get; set; }
		}

		/// <summary>The boards asked for or reported to, each with the player's best score, if any.</summary>
		private static readonly Dictionary<string, long?> best = new Dictionary<string, long?>();

		public static ILocalUser localUser { get; } = new LocalUser();

		public static void ReportScore(long score, string board, Action<bool> callback) => Engine.Later(() =>
		{
			if (localUser.authenticated && !(best.GetValueOrDefault(board) >= score))
				best[board] = score;
			callback(localUser.authenticated);
		});

		public static void LoadScores(string leaderboardID, Action<IScore[]> callback) => Engine.Later(() =>
		{
			best.TryAdd(leaderboardID, null);
			var score = best[leaderboardID];
			callback(score.HasValue ? new IScore[] { new Score { userID = localUser.id, value = score.Value } } : new IScore[0]);
		});

		public static void ShowLeaderboardUI() => Debug.Log("[Social] leaderboards:" + string.Concat(best.Select(b => $" {b.Key} {b.Value?.ToString() ?? "(no score)"}")));
	}
}
