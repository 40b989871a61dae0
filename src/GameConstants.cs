/// <summary>
/// Plain static strings any code may read or assign; no logic.
/// </summary>
public class GameConstants {
	public static string facebookId = "";
	public static string password = "";
	public static string email = "";
	public static string userName = "";
	public static string gender = "";
}
