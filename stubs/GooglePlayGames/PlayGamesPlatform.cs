// Stand-in for the Play Games sign-in and leaderboard service (not rebuilt): once activated it is
// Social.Active; it keeps each reported score under its leaderboard id and records and prints the
// leaderboard when it is shown.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames
{
	public class PlayGamesPlatform : ISocialPlatform
	{
		public static PlayGamesPlatform Instance { get; private set; }

		public readonly Dictionary<string, long> Scores = new Dictionary<string, long>();
		public int LeaderboardShown;

		public static PlayGamesPlatform Activate()
		{
			Instance = new PlayGamesPlatform();
			Social.Active = Instance;
			return Instance;
		}

		public void ReportScore(long score, string board, Action<bool> callback)
		{
			Scores[board] = score;
			callback(true);
		}

		public void ShowLeaderboardUI()
		{
			LeaderboardShown++;
			Console.WriteLine("[play games] leaderboard: " + string.Join(", ", Scores.Select(s => s.Key + " " + s.Value)));
		}
	}
}
