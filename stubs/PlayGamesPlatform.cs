// Stand-in for Google Play Games, the sign-in service: nobody is signed in, so no leaderboard is shown.
using UnityEngine;

namespace GooglePlayGames
{
	public class PlayGamesPlatform
	{
		public static readonly PlayGamesPlatform Instance = new PlayGamesPlatform();

		public void ShowLeaderboardUI(string leaderboardId)
		{
			Debug.Log("Leaderboard: " + leaderboardId + " not shown, not signed in");
		}
	}
}
