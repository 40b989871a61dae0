using UnityEngine;

public class Loading : MonoBehaviour {
	float time;
	// Update is called once per frame
	void Update () {
		time += 1;
		if(time >= GameManager.GetInstance().LoadingTime){
			Application.LoadLevel(GameManager.GetInstance().SceneName);
		}
	}
}
