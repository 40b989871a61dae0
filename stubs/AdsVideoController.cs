// Stand-in for the ad service: no ad network here, it says which ad would be shown.
using UnityEngine;

public class AdsVideoController
{
	public static string leaderBoardID = "leaderboard_stars";

	public static void RequestInterstitial()
	{
	}

	public static void ShowAdFull()
	{
		Debug.Log("Ad: full screen ad");
	}
}
