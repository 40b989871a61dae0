/*
 * Runs the map selection screen. Start shows the tutorial hand that matches VariableSave.index and
 * saves the game. It then spawns an ads button wired back to ShowAds, reselects the bow stored on
 * GameManager, and unlocks stage buttons with their star icons from saved data. Update enables or
 * dims the three special bow buttons by their upgrade levels. Picking a bow writes SelectBow, and
 * clicking a map writes the stage and scene details to GameManager before the Loading scene opens.
 */
using UnityEngine;
public class SelectMapManager : MonoBehaviour {

	/// <summary>
	/// Highlight objects at index 0 for normal, 1 for fire, 2 for poison and 3 for ice; ClickBow
	/// turns on only the chosen one.
	/// </summary>
	public GameObject[] select;
	public GameObject[] BowAll;
	public GameObject[] Bows;
	public GameObject[] Lock_stage;
	/// <summary>
	/// Star icons for each stage; sao1 to sao3 light up cumulatively for one, two or three stars.
	/// </summary>
	public GameObject[] sao1;
	public GameObject[] sao2;
	public GameObject[] sao3;
	int BowFire;
	int BowPoison;
	int BowIce;
	int key_stage;
	public GameObject _viewAds;
	public GameObject _viewAdsDialog;
	GameObject ads;
	public GameObject _hand;
	public GameObject _handUpgrade;
	public GameObject _handAds;
	// Use this for initialization
	void Start () {
		if(VariableSave.index == 2){
			_hand.SetActive(true);
		} else {
			_hand.SetActive(false);
		}
		if(VariableSave.index == 4){
			_handUpgrade.SetActive(true);
		} else {
			_handUpgrade.SetActive(false);
		}
		if(VariableSave.index == 6){
			_handAds.SetActive(true);
		} else {
			_handAds.SetActive(false);
		}
		VariableSave.SaveGame();
		// Clones the ads button at the template's position and rotation and points its tk2dUIItem
		// click message at ShowAds on this object.
		ads = Instantiate(_viewAds, _viewAds.transform.position, _viewAds.transform.rotation) as GameObject;
		ads.GetComponent<tk2dUIItem>().sendMessageTarget = this.gameObject;
		ads.GetComponent<tk2dUIItem>().SendMessageOnClickMethodName = "ShowAds";
		Time.timeScale = 1;
		// SelectBow uses codes from 1 while ClickBow uses indices from 0, so code 2 highlights
		// select[1].
		switch(GameManager.GetInstance().SelectBow){
		case 1:
			PickBowNormal();
			break;
		case 2:
			PickBowFire();
			break;
		case 3:
			PickBowPoison();
			break;
		case 4:
			PickBowIce();
			break;
		}
		key_stage = VariableSave.key_stage;
		BowFire = VariableSave.upgradeBow1;
		BowPoison = VariableSave.upgradeBow2;
		BowIce = VariableSave.upgradeBow3;
		// Saved star counts replace the GameManager array only when a star_key entry exists in ES2
		// storage.
		if(ES2.Exists("star_key")){
			GameManager.GetInstance().star =  ES2.LoadArray<int>("star_key");
		}
		// Unlocks the first key_stage stages; for example, key_stage 3 unlocks stages 0 to 2 and
		// shows their stars from star[i]. A star value outside 0..3 leaves the icons as they were.
		for (int i = 0; i < key_stage; i++) {
			Lock_stage[i].SetActive (false);
			switch(GameManager.GetInstance().star[i]){
			case 0:
				sao1[i].SetActive(false);
				sao2[i].SetActive(false);
				sao3[i].SetActive(false);
				break;
			case 1:
				sao1[i].SetActive(true);
				sao2[i].SetActive(false);
				sao3[i].SetActive(false);
				break;
			case 2:
				sao1[i].SetActive(true);
				sao2[i].SetActive(true);
				sao3[i].SetActive(false);
				break;
			case 3:
				sao1[i].SetActive(true);
				sao2[i].SetActive(true);
				sao3[i].SetActive(true);
				break;
			}
		}
	}
	/// <summary>
	/// Ends tutorial step 6 by moving to 7, removes the spawned ads button and opens the ads
	/// dialog.
	/// </summary>
	public void ShowAds(){
		if (VariableSave.index == 6) {
			_handAds.SetActive(false);
			VariableSave.index = 7;
		}
		if (ads != null) {
			Destroy (ads);
		}
		if(_viewAdsDialog != null){
			_viewAdsDialog.SetActive(true);
		}
	}
	// Update is called once per frame
	void Update () {
		// A bow with an upgrade level above 0 gets its button collider enabled and full opacity;
		// otherwise the matching Bows sprite is set to 30 percent alpha. The levels are read once
		// in Start, so this shows them as they were when the scene loaded.
		if (BowFire > 0) {
			BowAll [0].GetComponent<Collider>().enabled = true;
			BowAll [0].GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, 1f);
		} else {
			Bows [0].GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, 0.3f);
		}
		if (BowPoison > 0){
			BowAll [1].GetComponent<Collider>().enabled = true;
			BowAll [1].GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, 1f);
		} else {
			Bows [1].GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, 0.3f);
		}
		if (BowIce > 0){
			BowAll [2].GetComponent<Collider>().enabled = true;
			BowAll [2].GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, 1f);
		} else {
			Bows [2].GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, 0.3f);
		}
	}

	void OnclickBack(){
		Application.LoadLevelAsync("SelectHero");
	}
	void OnclickUpgrade(){
		Application.LoadLevelAsync("Upgrade");
		if (VariableSave.index == 4) {
			VariableSave.index = 5;
		}
	}
	void ClickBow(int click){
		for (int i = 0; i < select.Length; i++) {
			if(i == click){
				select[i].SetActive(true);
			} else {
				select[i].SetActive(false);
			}
		}
	}
	void PickBowNormal(){
		ClickBow(0);
		GameManager.GetInstance().SelectBow = 1;
	}
	void PickBowFire(){
		ClickBow(1);
		GameManager.GetInstance().SelectBow = 2;
	}
	void PickBowPoison(){
		ClickBow(2);
		GameManager.GetInstance().SelectBow = 3;
	}
	void PickBowIce(){
		ClickBow(3);
		GameManager.GetInstance().SelectBow = 4;
	}
	/// <summary>
	/// Takes the stage number from the ButtonIndex on the clicked item; tutorial step 2 advances to
	/// 3 here.
	/// </summary>
	public void OnclickMap(tk2dUIItem item){
		if (VariableSave.index == 2) {
			VariableSave.index = 3;
		}
		GameManager.GetInstance().stage = item.gameObject.GetComponent<ButtonIndex>().index;
		GameManager.GetInstance().SceneName = "GamePlay";
		GameManager.GetInstance().LoadingTime = 50f;
		Application.LoadLevel("Loading");
	}
}
