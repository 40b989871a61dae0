/*
 * Each static property reads and writes one PlayerPrefs integer under a key of the same name,
 * returning its default (1 for key_stage, key_sound and index, otherwise 0) until a value is
 * stored. SaveGame stores the GameManager star array with ES2 under star_key, the key GetInstance
 * loads it back from, and then saves PlayerPrefs.
 */
using UnityEngine;

public class VariableSave {
	/// <summary>
	/// Copied once during type initialization; later assignments to
	/// AdsVideoController.leaderBoardID do not reach it.
	/// </summary>
	public static string _idLeaderBoard = AdsVideoController.leaderBoardID;

	public static int key_stage {
		get { return PlayerPrefs.GetInt("key_stage", 1); }
		set { PlayerPrefs.SetInt("key_stage", value); }
	}
	public static int key_Star_All {
		get { return PlayerPrefs.GetInt("key_Star_All", 0); }
		set { PlayerPrefs.SetInt("key_Star_All", value); }
	}
	/// <summary>
	/// Audio plays only while this is exactly 1, so a fresh install with no saved key has sound,
	/// and any other stored value mutes it.
	/// </summary>
	public static int key_sound {
		get { return PlayerPrefs.GetInt("key_sound", 1); }
		set { PlayerPrefs.SetInt("key_sound", value); }
	}
	public static int index {
		get { return PlayerPrefs.GetInt("index", 1); }
		set { PlayerPrefs.SetInt("index", value); }
	}
	public static int Rate {
		get { return PlayerPrefs.GetInt("Rate", 0); }
		set { PlayerPrefs.SetInt("Rate", value); }
	}
	public static int key_tower {
		get { return PlayerPrefs.GetInt("key_tower", 0); }
		set { PlayerPrefs.SetInt("key_tower", value); }
	}
	public static int key_Wall {
		get { return PlayerPrefs.GetInt("key_Wall", 0); }
		set { PlayerPrefs.SetInt("key_Wall", value); }
	}
	/// <summary>
	/// GameManager.key_Hero turns 1 here into hero 0 and anything else into 1.
	/// </summary>
	public static int key_HeroGirl {
		get { return PlayerPrefs.GetInt("key_HeroGirl", 0); }
		set { PlayerPrefs.SetInt("key_HeroGirl", value); }
	}
	public static int key_skillFire {
		get { return PlayerPrefs.GetInt("key_skillFire", 0); }
		set { PlayerPrefs.SetInt("key_skillFire", value); }
	}
	public static int key_skillIce {
		get { return PlayerPrefs.GetInt("key_skillIce", 0); }
		set { PlayerPrefs.SetInt("key_skillIce", value); }
	}
	public static int key_SkillRecover {
		get { return PlayerPrefs.GetInt("key_SkillRecover", 0); }
		set { PlayerPrefs.SetInt("key_SkillRecover", value); }
	}
	public static int upgradePlayer1 {
		get { return PlayerPrefs.GetInt("upgradePlayer1", 0); }
		set { PlayerPrefs.SetInt("upgradePlayer1", value); }
	}
	public static int upgradePlayer2 {
		get { return PlayerPrefs.GetInt("upgradePlayer2", 0); }
		set { PlayerPrefs.SetInt("upgradePlayer2", value); }
	}
	public static int upgradePlayer3 {
		get { return PlayerPrefs.GetInt("upgradePlayer3", 0); }
		set { PlayerPrefs.SetInt("upgradePlayer3", value); }
	}
	public static int upgradeBow1 {
		get { return PlayerPrefs.GetInt("upgradeBow1", 0); }
		set { PlayerPrefs.SetInt("upgradeBow1", value); }
	}
	public static int upgradeBow2 {
		get { return PlayerPrefs.GetInt("upgradeBow2", 0); }
		set { PlayerPrefs.SetInt("upgradeBow2", value); }
	}
	public static int upgradeBow3 {
		get { return PlayerPrefs.GetInt("upgradeBow3", 0); }
		set { PlayerPrefs.SetInt("upgradeBow3", value); }
	}
	public static int upgradeEffBow1 {
		get { return PlayerPrefs.GetInt("upgradeEffBow1", 0); }
		set { PlayerPrefs.SetInt("upgradeEffBow1", value); }
	}
	public static int upgradeEffBow2 {
		get { return PlayerPrefs.GetInt("upgradeEffBow2", 0); }
		set { PlayerPrefs.SetInt("upgradeEffBow2", value); }
	}
	public static int upgradeEffBow3 {
		get { return PlayerPrefs.GetInt("upgradeEffBow3", 0); }
		set { PlayerPrefs.SetInt("upgradeEffBow3", value); }
	}
	/// <summary>
	/// Stars go through ES2 while every property above goes through PlayerPrefs, so both stores are
	/// written here together.
	/// </summary>
	public static void SaveGame(){
		ES2.Save(GameManager.GetInstance().star, "star_key");
		PlayerPrefs.Save();
	}
}
