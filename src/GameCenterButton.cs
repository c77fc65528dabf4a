/*
 * Registers itself for the leaderboard score in Start, copies each loaded score into the best
 * score, and its click handler opens Game Center.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class GameCenterButton : SingletonButton<GameCenterButton>, ILeaderboardScoreCallback
{
	const String LEADERBOARD_ID = "chilly_best";

	void Start() {
		GameCenter.RegisterScore(LEADERBOARD_ID, this);
	}

	public void OnLeaderboardReady() {
		
	}

	public void OnScoreLoaded(ScoreDetails details) {
		Score.SetBestScore(details.score);
	}

	protected override void OnClick() { GameCenter.Show(); }
}
