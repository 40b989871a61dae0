// Stand-in for the game's leaderboard server: no server here, no user is created.
public class GameLeaderboard
{
	public static void CreateUser(string facebookId, string password, string email, string userName, string gender)
	{
	}
}
