/*
 * Tracks the tower's health, which is kept on GameManager, set in Start from the tower upgrade
 * level and redrawn every frame. get_dameEnemy subtracts damage and plays a short hit animation.
 * The first time health reaches 0, it clamps health and starts one of two flows: the normal lose
 * flow for stages below 51, or the endless flow, which awards stars by score. The normal flow
 * picks between a rating prompt and a full-screen ad, then freezes time.
 */
using UnityEngine;
using System.Collections;

public class TowerManager : MonoBehaviour {
	private int healthTower;
	private int tower;
	public tk2dTextMesh TexhMeshTowerhealth;
	public tk2dTextMesh TexhMeshScore;
	public GameObject systemLose;
	public GameObject systemEndless;
	public GameObject[] systemStarEndless;
	/// <summary>
	/// Stops Lose from being started twice.
	/// </summary>
	bool isLose;
	/// <summary>
	/// Set on the first death so later hits cannot restart the lose flow; ChangeAnimation also
	/// checks it so the defeat animation stays.
	/// </summary>
	bool isFatherLose;
	// Use this for initialization
	void Start () {
		// A rating attempt sets Rate to 1, and from then on Lose skips the rating prompt.
		UniRate.Instance.OnUserAttemptToRate += new UniRate.OnUserAttemptToRateDelegate(OnUserAttemptToRate);
		AdsVideoController.RequestInterstitial ();

		tower = VariableSave.key_tower;
		// Health is 1000 at level 0 and rises by 500 per level to 3000 at level 4; any other level
		// keeps the existing GameManager value.
		switch(tower){
		case 0:
			GameManager.GetInstance().healthTower = 1000;
			break;
		case 1:
			GameManager.GetInstance().healthTower = 1500;
			break;
		case 2:
			GameManager.GetInstance().healthTower = 2000;
			break;
		case 3:
			GameManager.GetInstance().healthTower = 2500;
			break;
		case 4:
			GameManager.GetInstance().healthTower = 3000;
			break;
		}
		GameLeaderboard.CreateUser (GameConstants.facebookId, GameConstants.password, GameConstants.email, GameConstants.userName, GameConstants.gender);
	}
	void OnUserAttemptToRate () {
		VariableSave.Rate = 1;
	}
	// Update is called once per frame
	void Update () {
		TexhMeshTowerhealth.text = GameManager.GetInstance().healthTower.ToString();
		TexhMeshTowerhealth.Commit ();
	}
	public void get_dameEnemy(int damage){
		GameManager.GetInstance().healthTower = GameManager.GetInstance().healthTower - damage;
		StartCoroutine (ChangeAnimation ());
		// isFatherLose is set before any coroutine starts, so a second lethal hit, even in the
		// same frame, only lowers the clamped health again.
		if (GameManager.GetInstance ().healthTower <= 0 && !isFatherLose) {
			isFatherLose = true;
			GameManager.GetInstance().healthTower = 0;
			gameObject.GetComponent<SkeletonAnimation>().AnimationName = "bi thua";
			if (GameManager.GetInstance ().stage < 51) {
				if (!isLose) {
					StartCoroutine (Lose ());
				}
			} else {
				StartCoroutine (LoseEndless ());
			}
		}
	}
	/// <summary>
	/// Switches to the "bi danh" animation for 0.2 seconds, then back to "dung im", unless defeat
	/// happened during the wait.
	/// </summary>
	IEnumerator ChangeAnimation(){
		if (isFatherLose) {
			yield break;
		}
		gameObject.GetComponent<SkeletonAnimation> ().AnimationName = "bi danh";
		yield return new WaitForSeconds (0.2f);
		if (!isFatherLose) {
			gameObject.GetComponent<SkeletonAnimation> ().AnimationName = "dung im";
		}
	}
	IEnumerator Lose(){
		isLose = true;
		systemLose.SetActive (true);
		Audio.Instance.PlayLose ();
		yield return new WaitForSeconds(1.5f);
		// Until the player rates, every fourth lost game shows the rating prompt and resets the
		// counter, and other losses show an ad; counts 1, 2 and 3 show ads and 4 prompts. After
		// rating, every loss shows an ad.
		if(VariableSave.Rate == 0){
			GameManager.GetInstance().intCountGame = GameManager.GetInstance().intCountGame + 1;
			if(GameManager.GetInstance().intCountGame % 4 == 0){
				GameManager.GetInstance().intCountGame = 0;
				UniRate.Instance.PromptIfNetworkAvailable();

			}else{
				AdsVideoController.ShowAdFull();
			}
			
		}else{
			AdsVideoController.ShowAdFull();
		}
		Social.ReportScore (VariableSave.key_Star_All, VariableSave._idLeaderBoard, (bool success) => {});
		// Time stops only after the 1.5 second wait, because WaitForSeconds runs on scaled time
		// and would never finish at a scale of 0.
		Time.timeScale = 0;
	}
	IEnumerator LoseEndless(){
		systemEndless.SetActive (true);
		TexhMeshScore.text = GameManager.GetInstance().Score.ToString();
		TexhMeshScore.Commit ();
		// Stars by score: above 500 and below 1000 gives 1, below 2500 gives 2, below 4000 gives
		// 3, below 8000 gives 4, and 8000 or more gives 5; 500 or less gives none. For example,
		// 3000 lights three icons and adds 3 to key_Star_All.
		if(GameManager.GetInstance().Score > 500 && GameManager.GetInstance().Score < 1000){
			systemStarEndless[0].SetActive (true);
			VariableSave.key_Star_All = VariableSave.key_Star_All + 1;
		} else if(GameManager.GetInstance().Score >= 1000 && GameManager.GetInstance().Score < 2500){
			systemStarEndless[0].SetActive (true);
			systemStarEndless[1].SetActive (true);
			VariableSave.key_Star_All = VariableSave.key_Star_All + 2;
		} else if(GameManager.GetInstance().Score >= 2500 && GameManager.GetInstance().Score < 4000){
			systemStarEndless[0].SetActive (true);
			systemStarEndless[1].SetActive (true);
			systemStarEndless[2].SetActive (true);
			VariableSave.key_Star_All = VariableSave.key_Star_All + 3;
		} else if(GameManager.GetInstance().Score >= 4000 && GameManager.GetInstance().Score < 8000){
			systemStarEndless[0].SetActive (true);
			systemStarEndless[1].SetActive (true);
			systemStarEndless[2].SetActive (true);
			systemStarEndless[3].SetActive (true);
			VariableSave.key_Star_All = VariableSave.key_Star_All + 4;
		} else if(GameManager.GetInstance().Score >= 8000){
			systemStarEndless[0].SetActive (true);
			systemStarEndless[1].SetActive (true);
			systemStarEndless[2].SetActive (true);
			systemStarEndless[3].SetActive (true);
			systemStarEndless[4].SetActive (true);
			VariableSave.key_Star_All = VariableSave.key_Star_All + 5;
		}

		Audio.Instance.PlayLose ();
		yield return new WaitForSeconds(0.5f);
		AdsVideoController.ShowAdFull();
	}
}
