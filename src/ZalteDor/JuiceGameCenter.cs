/*
 * Keeps a map from each callback to its leaderboard ID, and once sign-in succeeds it loads scores
 * for every mapped callback. RegisterScore may come before or after sign-in: before, the
 * authenticate handler serves it; after, the scores load at once. SendScore reports only for a
 * registered callback.
 */
namespace ZalteDor {
  using System.Collections.Generic;
  using UnityEngine;

  /// <summary>
  /// The leaderboards, through Unity's Social API. Each callback is remembered with its board.
  /// </summary>
  public sealed class JuiceGameCenter : Essential<JuiceGameCenter> {

    #region Private Static Variables

    /// <summary>
    /// Keyed by callback, so registering the same callback again replaces its board instead of
    /// adding a second one.
    /// </summary>
    private static readonly Dictionary<ILeaderboardScoreCallback, string> leaderboards = new Dictionary<ILeaderboardScoreCallback, string>();

    #endregion

    #region MonoBehaviour

    protected override void Awake() {
      base.Awake();

      Social.localUser.Authenticate(success => {
        Device.Log("JuiceGameCenter : User signed in " + success.ToString().ToUpper());
        if(success == false) return;
        // Walks a copy, because a callback that calls RegisterScore from OnLeaderboardReady would
        // otherwise change the map mid-loop and throw.
        foreach(var leaderboard in new List<KeyValuePair<ILeaderboardScoreCallback, string>>(leaderboards))
          LoadScore(leaderboard.Value, leaderboard.Key);
      });
    }

    #endregion

    #region Public Static Methods

    /// <summary>
    /// Once the player is signed in, the callback hears OnLeaderboardReady, then OnScoreLoaded where
    /// the board holds the player's score.
    /// </summary>
    public static void RegisterScore(string ID, ILeaderboardScoreCallback callback) {
      leaderboards[callback] = ID;
      if(Social.localUser.authenticated) LoadScore(ID, callback);
    }

    public static void SendScore(long score, ILeaderboardScoreCallback callback) {
      string ID;
      // A score sent for an unregistered callback is dropped silently.
      if(leaderboards.TryGetValue(callback, out ID) == false) return;
      Social.ReportScore(score, ID, success => Device.Log("JuiceGameCenter : Score " + score + " reported to " + ID + " " + success.ToString().ToUpper()));
    }

    public static void Show() {
      Social.ShowLeaderboardUI();
    }

    #endregion

    #region Private Static Methods

    private static void LoadScore(string ID, ILeaderboardScoreCallback callback) {
      // Ready fires before the scores are requested, so it comes even when no entry matches the
      // player.
      callback.OnLeaderboardReady();
      Social.LoadScores(ID, scores => {
        foreach(var score in scores)
          if(score.userID == Social.localUser.id) callback.OnScoreLoaded(new ScoreDetails { score = score.value });
      });
    }

    #endregion
  }
}
