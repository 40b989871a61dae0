/*
 * Lazily created singleton of shared game state; the first GetInstance swaps the 50-zero star
 * array for the ES2 copy saved under star_key, when one exists.
 */
using UnityEngine;
using System.Collections.Generic;

public class GameManager {
	static GameManager instance;
	public int stage;
	public int SelectBow = 1;
	public int[] star = new int[50];
	public string SceneName;
	public float LoadingTime;
	public int healthTower;
	public int intCountGame;
	public int Score;
	public List<GameObject> AllEnemy = new List<GameObject>();

	public static GameManager GetInstance(){
		if(instance == null){
			instance = new GameManager();
			if(ES2.Exists("star_key")){
				instance.star = ES2.LoadArray<int>("star_key");
			}
		}
		return instance;
	}
	public int key_Hero {
		get { return VariableSave.key_HeroGirl == 1 ? 0 : 1; }
	}
}
