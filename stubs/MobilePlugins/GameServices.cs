// Stand-in for the mobile plug-in's game services (sign-in and leaderboards) and its singleton
// pattern: a sign-in service, not rebuilt. Connect always succeeds; scores are kept per leaderboard.
using System;
using System.Collections.Generic;

namespace SA.Common.Pattern {

	/// <summary>One instance per type, kept across scene loads.</summary>
	public static class Singleton<T> where T : new() {
		public static T Instance { get; } = new T();
	}
}

public enum UM_ConnectionState { DISCONNECTED, CONNECTED }

public class UM_GameServiceManager {
	public UM_ConnectionState ConnectionSate = UM_ConnectionState.DISCONNECTED;
	/// <summary>The last score submitted to each leaderboard.</summary>
	public Dictionary<string, long> Scores = new Dictionary<string, long>();
	public string ShownLeaderboard;

	public void Connect() {
		if (ConnectionSate != UM_ConnectionState.CONNECTED) {
			ConnectionSate = UM_ConnectionState.CONNECTED;
			Console.WriteLine("Game services connected");
		}
	}

	public void SubmitScore(string leaderboardId, long score) {
		Scores[leaderboardId] = score;
		Console.WriteLine("Score " + score + " submitted to " + leaderboardId);
	}

	public void ShowLeaderBoardUI(string leaderboardId) {
		ShownLeaderboard = leaderboardId;
		Console.WriteLine("Leaderboard " + leaderboardId + " shown");
	}
}
