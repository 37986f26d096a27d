// Stand-in for the Google Play Games service: signs in at once and keeps each board's last score in memory.
using System;
using System.Collections.Generic;

namespace GooglePlayGames {
	public class PlayGamesPlatform {
		public static PlayGamesPlatform Instance;
		bool signedIn;
		SortedDictionary<string, long> scores = new();

		public static void Activate() => Instance = new PlayGamesPlatform();
		public void Authenticate(Action<bool> callback) => callback(signedIn = true);
		public bool IsAuthenticated() => signedIn;

		public void ReportScore(long score, string board, Action<bool> callback) {
			if (signedIn) scores[board] = score;
			callback(signedIn);
		}

		public void ShowLeaderboardUI() {
			foreach (var board in scores) Console.WriteLine(board);
		}
	}
}
