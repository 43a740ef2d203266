// Stand-in for the Google Play Games sign-in plug-in (not the plug-in itself): its local user signs in
// at once, and what is asked of it is recorded to be read back.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames
{
	public class PlayGamesPlatform : ISocialPlatform, ILocalUser
	{
		public static bool DebugLogEnabled;
		public static PlayGamesPlatform Instance { get; private set; }
		public readonly List<string> Requests = new List<string>();

		public bool authenticated { get; private set; }
		public ILocalUser localUser { get { return this; } }

		public static PlayGamesPlatform Activate()
		{
			Instance = new PlayGamesPlatform();
			Social.Active = Instance;
			return Instance;
		}

		public void Authenticate(Action<bool> callback)
		{
			authenticated = true;
			callback(true);
		}

		public void ShowLeaderboardUI(string leaderboardId) { Requests.Add("leaderboard " + leaderboardId); }
		public void ShowAchievementsUI() { Requests.Add("achievements"); }

		public void ReportScore(long score, string board, Action<bool> callback)
		{
			Requests.Add("score " + score + " " + board);
			callback(true);
		}

		public void ReportProgress(string achievementID, double progress, Action<bool> callback)
		{
			Requests.Add("progress " + achievementID);
			callback(true);
		}
	}
}
