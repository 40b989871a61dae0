/*
 * Moves the enemy left each frame until it touches a tower, then strikes the tower once a second
 * while GameManager's tower health stays above zero. Arrow hits and timed fire, poison and ice
 * effects all go through get_damage, which unregisters the enemy, adds its score and destroys it
 * at zero blood.
 */
using UnityEngine;
using System.Collections;

public class Enemy : MonoBehaviour {
	public Transform body;
	public Vector3 BowPosition;
	public GameObject TextDamage;
	public int blood;
	public float speed;
	public int score;
	public int damage;
	/// <summary>
	/// Fraction of speed removed; 0.2 keeps 80% of it.
	/// </summary>
	float slow;
	int slowCount;
	bool isAttack;
	// Use this for initialization
	void Start () {
		GameManager.GetInstance().AllEnemy.Add(gameObject);
	}
	// Update is called once per frame
	void Update () {
		if(!isAttack){
			// Example: speed 0.5 and slow 0.2 move the enemy 0.4 units a second toward negative x.
			transform.position = transform.position - new Vector3(speed * (1 - slow) * Time.deltaTime, 0, 0);
		}
	}
	public void hit_damage_Bow(int damage){
		get_damage(damage);
	}
	public void EffOfFire_Enemy(int damage){
		get_damage(damage);
	}
	public void hit_damage_Bow_Fire(){
		// A level outside 1 to 4 starts no effect.
		switch(VariableSave.upgradeBow1){
		case 1:
			StartCoroutine(Burn(100, 2f));
			break;
		case 2:
			StartCoroutine(Burn(150, 2f));
			break;
		case 3:
			StartCoroutine(Burn(200, 2f));
			break;
		case 4:
			StartCoroutine(Burn(250, 1f));
			break;
		}
	}
	public void hit_damage_Bow_Poison(){
		switch(VariableSave.upgradeBow2){
		case 1:
			StartCoroutine(Burn(80, 1f));
			break;
		case 2:
			StartCoroutine(Burn(120, 1f));
			break;
		case 3:
			StartCoroutine(Burn(160, 1f));
			break;
		case 4:
			StartCoroutine(Burn(200, 1f));
			break;
		}
	}
	public void hit_damage_Bow_Ice(){
		switch(VariableSave.upgradeBow3){
		case 1:
			StartCoroutine(Slow(0.2f, 2f));
			break;
		case 2:
			StartCoroutine(Slow(0.3f, 3f));
			break;
		case 3:
			StartCoroutine(Slow(0.4f, 3f));
			break;
		case 4:
			StartCoroutine(Slow(0.5f, 4f));
			break;
		}
	}
	/// <summary>
	/// Deals three ticks, each after a wait, so the first damage comes late rather than on the hit.
	/// </summary>
	IEnumerator Burn(int damage, float time){
		for(int i = 0; i < 3; i++){
			yield return new WaitForSeconds(time);
			get_damage(damage);
		}
	}
	IEnumerator Slow(float percent, float time){
		slow = percent;
		// If a newer slow starts before this one ends, the counts differ and the newer percent
		// stays in force.
		int count = ++slowCount;
		yield return new WaitForSeconds(time);
		if(count == slowCount){
			slow = 0;
		}
	}
	void get_damage(int damage){
		// Hits after death, such as leftover burn ticks, do nothing, so the score is added only
		// once.
		if(blood <= 0){
			return;
		}
		blood = blood - damage;
		GameObject text = Instantiate(TextDamage, transform.position, Quaternion.identity) as GameObject;
		text.GetComponent<TextMeshDamage>().Blood = damage;
		if(blood <= 0){
			GameManager.GetInstance().AllEnemy.Remove(gameObject);
			GameManager.GetInstance().Score = GameManager.GetInstance().Score + score;
			Destroy(gameObject);
		}
	}
	void OnTriggerEnter2D(Collider2D target){
		if(target.GetComponent<TowerManager>() != null && !isAttack){
			isAttack = true;
			StartCoroutine(Attack(target.GetComponent<TowerManager>()));
		}
	}
	IEnumerator Attack(TowerManager tower){
		// Strikes at once, then every second; isAttack stays true, so the enemy never moves again.
		while(GameManager.GetInstance().healthTower > 0){
			tower.get_dameEnemy(damage);
			yield return new WaitForSeconds(1f);
		}
	}
}
