/*
 * Drives the hero selection screen. Start restores the tutorial hand, the shown hero, the star
 * total and the sound toggle from VariableSave and GameManager, slides the panels in and signs in
 * the local social user. The click handlers flip the sound flag, load other scenes, or open the
 * leaderboard and rating prompt. Beginning play moves the tutorial index from 1 to 2 or from 10 to
 * 11, so the hand hint shows only during those steps.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;

public class SelectHeroManager : MonoBehaviour {

	public GameObject SoundOn;
	public GameObject SoundOff;
	public GameObject profile;
	public GameObject bg_stone;
	public GameObject Boy;
	public GameObject Girl;
	public tk2dTextMesh TexhMeshStarAll;
	int sound;
	int starAll;
	public GameObject handBattle;
	public static event System.Action<string> DisplayPublisher = delegate{};
	string PublisherName = "Example Studio";
	// Use this for initialization
	void Start () {
		if(VariableSave.index == 1 || VariableSave.index == 10)
		{
			handBattle.SetActive(true);
		} else {
			handBattle.SetActive(false);
		}
		// Restores normal time, because the lose flow elsewhere stops the game with a timeScale of
		// 0.
		Time.timeScale = 1;
		sound = VariableSave.key_sound;
		starAll = VariableSave.key_Star_All;
		TexhMeshStarAll.text = starAll.ToString();
		TexhMeshStarAll.Commit();

		// A key_Hero of 1 shows Boy; any other value shows Girl.
		if(GameManager.GetInstance().key_Hero == 1){
			Boy.SetActive(true);
			Girl.SetActive(false);
		} else {
			Boy.SetActive(false);
			Girl.SetActive(true);
		}
		LeanTween.moveY(profile,0,0.5f);
		LeanTween.moveLocalX(bg_stone,-1.9f,0.5f);
		// A key_sound of 1 means sound on; any other value is shown as off.
		if(sound == 1){
			SoundOff.SetActive(false);
			SoundOn.SetActive(true);
		} else {
			SoundOff.SetActive(true);
			SoundOn.SetActive(false);
		}
		Social.localUser.Authenticate((bool success) =>{});
	}

	/// <summary>
	/// The two buttons swap visibility and write the new flag straight to VariableSave, so the
	/// choice carries over to other scenes.
	/// </summary>
	void OnclickSoundOn(){
		SoundOn.SetActive(false);
		SoundOff.SetActive(true);
		sound = 0;
		VariableSave.key_sound = sound;
	}
	void OnclickSoundOff(){
		SoundOn.SetActive(true);
		SoundOff.SetActive(false);
		sound = 1;
		VariableSave.key_sound = sound;
	}
	void OnclickBack(){
		Application.LoadLevel("Menu");
	}
	void OnclickCheckPoint(){
		Application.LoadLevel("CheckPoint");
	}
	void OnclickUpgrade(){
		Application.LoadLevel("Upgrade");
	}
	/// <summary>
	/// Advances the tutorial step only from 1 or 10; other steps are left unchanged.
	/// </summary>
	void OnclickBegin(){
		if(VariableSave.index == 1 ){
			VariableSave.index = 2;
		}
		if(VariableSave.index == 10)
		{
			VariableSave.index = 11;
		}
		Application.LoadLevel("Loading");
		GameManager.GetInstance().SceneName = "SelectMap";
		GameManager.GetInstance().LoadingTime = 30f;
	}
	public void onClickLeaderboard(){
		GooglePlayGames.PlayGamesPlatform.Instance.ShowLeaderboardUI(AdsVideoController.leaderBoardID);
	}
	public void onClickRate(){
		VariableSave.Rate = 1;
		UniRate.Instance.RateIfNetworkAvailable();
	}
	public void onClickMore(){
		
		if (DisplayPublisher != null) {
			OpenFacebookPage();
		}
	}
	
	private void OpenFacebookPage () {
		float timeBeforeOpeningApp = Time.timeSinceLevelLoad;
		Application.OpenURL ("fb://profile/000000000000000");
		
		if (Time.timeSinceLevelLoad - timeBeforeOpeningApp <= 1f) {
			Application.OpenURL ("https://www.facebook.com/ExampleStudio/");
		}
	}

}
