/*
 * Arrow behaviour: at spawn it works out one damage value from the hero, two player upgrade levels
 * and the stage band, and while flying it turns to face its velocity. On a trigger hit it freezes,
 * swaps to the stuck sprite and disables its collider. Then, by TypeOfBullet and the other
 * object's tag, it passes damage to an Enemy or BulletOfEnemy and for some types adds an extra
 * effect call. Type 1 can also burn nearby enemies through effOfFire. checkBow is the shared flag
 * that ends the rotation once the arrow has landed.
 */
using UnityEngine;

public class Projectile : MonoBehaviour {


	public GameObject EffofFire;
	public Vector3 target1;
	/// <summary>
	/// False while flying; any handled hit sets it true, and from then on Update stops aligning the
	/// rotation with the velocity.
	/// </summary>
	bool checkBow;
	/// <summary>
	/// Selects the hit branch in OnTriggerEnter2D: 0 deals plain damage, 1 adds the fire call, red
	/// tint and area burn, 2 adds the poison call, 3 adds the ice call; any other value does
	/// nothing on a hit.
	/// </summary>
	public int TypeOfBullet;
	int upgradeEffBow1;
	private int damageBow;
	private float distance;
	/// <summary>
	/// Burn amount handed to EffOfFire_Enemy; it stays 0 when upgradeEffBow1 is outside 1..4,
	/// unless the stage band in Start sets it to 100.
	/// </summary>
	private int EffFireBow;
	private int EffIceBow;
	private int Bow_Ice;
	private int Time_Ice;
	private int upgradePlayer1;
	private int upgradePlayer3;
	private float upgradedame1;
	private float upgradedame2;
	private float posdame;
	private int key_stage;
	// Use this for initialization
	void Start(){
		checkBow = false;
		// Caps the lifetime so arrows that hit nothing are removed; a hit does not cancel it, so a
		// stuck arrow also disappears three seconds after spawning.
		Destroy(gameObject,3f);
		key_stage = VariableSave.key_stage;
		upgradeEffBow1 = VariableSave.upgradeEffBow1;
		upgradePlayer1 = VariableSave.upgradePlayer1;
		upgradePlayer3 = VariableSave.upgradePlayer3;
		// Base damage by hero is 200 for 0 and 75 for 1; any other value leaves it at 0, so the
		// arrow deals no damage.
		switch(GameManager.GetInstance().key_Hero){
		case 0:
			damageBow = 200;
			break;
		case 1:
			damageBow = 75;
			break;
		}
		switch(upgradeEffBow1){
		case 1:
			EffFireBow = 100;
			break;
		case 2:
			EffFireBow = 150;
			break;
		case 3:
			EffFireBow = 250;
			break;
		case 4:
			EffFireBow = 400;
			break;
		}
		// First multiplier, from 1 up to 2; a level outside 0..4 leaves it at 0, which zeroes the
		// final damage.
		switch(upgradePlayer1){
		case 0:
			upgradedame1 = 1f;
			break;
		case 1:
			upgradedame1 = 1.2f;
			break;
		case 2:
			upgradedame1 = 1.4f;
			break;
		case 3:
			upgradedame1 = 1.65f;
			break;
		case 4:
			upgradedame1 = 2f;
			break;
		}
		// Second multiplier: level 1 drops it to 0.5 and higher levels raise it back to 1; a level
		// outside 0..4 leaves it at 0.
		switch(upgradePlayer3){
		case 0:
			upgradedame2 = 1f;
			break;
		case 1:
			upgradedame2 = 0.50f;
			break;
		case 2:
			upgradedame2 = 0.65f;
			break;
		case 3:
			upgradedame2 = 0.75f;
			break;
		case 4:
			upgradedame2 = 1f;
			break;
		}
		// Example: hero 0, upgradePlayer1 4 and upgradePlayer3 3 give 200 * 2 * 0.75 = 300; the
		// int cast then drops any fraction.
		posdame = damageBow * upgradedame1 * upgradedame2;
		damageBow = (int)posdame;
		// Stages 11 to 40 halve damage with integer math, so 300 becomes 150. Stages 21 to 40 also
		// fix the burn at 100 whatever the upgrade level.
		if (GameManager.GetInstance ().stage > 10 && GameManager.GetInstance ().stage <= 20) {
			damageBow = damageBow*50/100;
		} else if(GameManager.GetInstance().stage > 20 && GameManager.GetInstance().stage <= 30){
			damageBow = damageBow*50/100;
			EffFireBow = 100;
		} else if(GameManager.GetInstance().stage > 30 && GameManager.GetInstance().stage <= 40){
			damageBow = damageBow*50/100;
			EffFireBow = 100;
		}
	}
	
	// Update is called once per frame
	void Update () {
		// Points the sprite along the Rigidbody2D velocity each frame; for example, velocity (1,1)
		// gives 45 degrees about the z axis.
		if(checkBow == false){
			Vector3 v = GetComponent<Rigidbody2D>().velocity;
			float angle = Mathf.Atan2(v.y,v.x)*Mathf.Rad2Deg;
			transform.rotation = Quaternion.AngleAxis(angle,Vector3.forward);
		}

	}
	/// <summary>
	/// Each handled hit first sets checkBow, makes the body kinematic and turns off the collider,
	/// so the arrow freezes in place and cannot trigger again.
	/// </summary>
	void OnTriggerEnter2D(Collider2D target){
		switch(TypeOfBullet){
		case 0:
			if(target.gameObject.tag == "Enemy"){
				checkBow = true;
				gameObject.GetComponent<Rigidbody2D>().isKinematic = true;
				gameObject.GetComponent<tk2dSprite>().SetSprite("gongjian_2");
				gameObject.GetComponent<Collider2D>().enabled = false;
				// Parents the arrow to the enemy's body transform so it moves with the enemy, then
				// stores the resulting local offset in BowPosition before dealing damage.
				transform.parent = target.transform.GetComponent<Enemy>().body;
				target.GetComponent<Enemy>().BowPosition = transform.localPosition;
				target.gameObject.GetComponent<Enemy>().hit_damage_Bow(damageBow);
				Audio.Instance.PlayHitArrowEnemy();
			} else if(target.gameObject.tag == "Platform"){
				checkBow = true;
				gameObject.GetComponent<Rigidbody2D>().isKinematic = true;
				gameObject.GetComponent<tk2dSprite>().SetSprite("gongjian_2");
				gameObject.GetComponent<Collider2D>().enabled = false;
			} else if(target.gameObject.tag == "Bullet"){
				checkBow = true;
				gameObject.GetComponent<Rigidbody2D>().isKinematic = true;
				gameObject.GetComponent<tk2dSprite>().SetSprite("gongjian_2");
				gameObject.GetComponent<Collider2D>().enabled = false;
				// Sticks into the enemy projectile and damages it through hit_dame_bow.
				transform.parent = target.transform;
				target.gameObject.GetComponent<BulletOfEnemy>().hit_dame_bow(damageBow);
			}
			break;
		case 1:
			if(target.gameObject.tag == "Enemy"){
				checkBow = true;
				gameObject.GetComponent<Rigidbody2D>().isKinematic = true;
				gameObject.GetComponent<tk2dSprite>().SetSprite("gongjian_2");
				gameObject.GetComponent<Collider2D>().enabled = false;
				transform.parent = target.transform.GetComponent<Enemy>().body;
				target.GetComponent<Enemy>().BowPosition = transform.localPosition;
				target.gameObject.GetComponent<Enemy>().hit_damage_Bow(damageBow);
				target.gameObject.GetComponent<Enemy>().hit_damage_Bow_Fire();
				// Tints the hit enemy's skeleton pure red by setting its colour channels to 1, 0,
				// 0.
				target.gameObject.GetComponent<SkeletonAnimation>().skeleton.r = 1f;
				target.gameObject.GetComponent<SkeletonAnimation>().skeleton.g = 0f;
				target.gameObject.GetComponent<SkeletonAnimation>().skeleton.b = 0f;
				// The effect object and the area burn happen only once the fire effect upgrade is
				// above 0; the spawned effect is removed after 1.2 seconds.
				if(upgradeEffBow1 > 0){
					GameObject Eff = Instantiate(EffofFire,transform.position,Quaternion.identity) as GameObject;
					Destroy(Eff,1.2f);
					effOfFire();
				}
				Audio.Instance.PlayHitArrowEnemy();
			} else if(target.gameObject.tag == "Platform"){
				checkBow = true;
				// With the upgrade, a platform hit also spawns the effect and burns enemies near
				// the point of impact.
				if(upgradeEffBow1 > 0){
					GameObject Eff = Instantiate(EffofFire,transform.position,Quaternion.identity) as GameObject;
					Destroy(Eff,1.2f);
					Destroy(gameObject);
					effOfFire();
				}
				gameObject.GetComponent<Rigidbody2D>().isKinematic = true;
				gameObject.GetComponent<tk2dSprite>().SetSprite("gongjian_2");
				gameObject.GetComponent<Collider2D>().enabled = false;
			} else if(target.gameObject.tag == "Bullet"){
				checkBow = true;
				gameObject.GetComponent<Rigidbody2D>().isKinematic = true;
				gameObject.GetComponent<tk2dSprite>().SetSprite("gongjian_2");
				gameObject.GetComponent<Collider2D>().enabled = false;
				transform.parent = target.transform;
				target.gameObject.GetComponent<BulletOfEnemy>().hit_dame_bow(damageBow);
			}
			break;
		case 2:
			if(target.gameObject.tag == "Enemy"){
				checkBow = true;
				gameObject.GetComponent<Rigidbody2D>().isKinematic = true;
				gameObject.GetComponent<tk2dSprite>().SetSprite("gongjian_2");
				gameObject.GetComponent<Collider2D>().enabled = false;
				transform.parent = target.transform.GetComponent<Enemy>().body;
				target.GetComponent<Enemy>().BowPosition = transform.localPosition;
				target.gameObject.GetComponent<Enemy>().hit_damage_Bow(damageBow);
				target.gameObject.GetComponent<Enemy>().hit_damage_Bow_Poison();
				Audio.Instance.PlayHitArrowEnemy();
			}else if(target.gameObject.tag == "Platform"){
				checkBow = true;
				gameObject.GetComponent<Rigidbody2D>().isKinematic = true;
				gameObject.GetComponent<tk2dSprite>().SetSprite("gongjian_2");
				gameObject.GetComponent<Collider2D>().enabled = false;
			} else if(target.gameObject.tag == "Bullet"){
				checkBow = true;
				gameObject.GetComponent<Rigidbody2D>().isKinematic = true;
				gameObject.GetComponent<tk2dSprite>().SetSprite("gongjian_2");
				gameObject.GetComponent<Collider2D>().enabled = false;
				transform.parent = target.transform;
				target.gameObject.GetComponent<BulletOfEnemy>().hit_dame_bow(damageBow);
			}
			break;
		case 3:
			if(target.gameObject.tag == "Enemy"){
				checkBow = true;
				gameObject.GetComponent<Rigidbody2D>().isKinematic = true;
				gameObject.GetComponent<tk2dSprite>().SetSprite("gongjian_2");
				gameObject.GetComponent<Collider2D>().enabled = false;
				transform.parent = target.transform.GetComponent<Enemy>().body;
				target.GetComponent<Enemy>().BowPosition = transform.localPosition;
				target.gameObject.GetComponent<Enemy>().hit_damage_Bow(damageBow);
				target.gameObject.GetComponent<Enemy>().hit_damage_Bow_Ice();
				Audio.Instance.PlayHitArrowEnemy();
			} else if(target.gameObject.tag == "Platform"){
				checkBow = true;
				gameObject.GetComponent<Rigidbody2D>().isKinematic = true;
				gameObject.GetComponent<tk2dSprite>().SetSprite("gongjian_2");
				gameObject.GetComponent<Collider2D>().enabled = false;
			} else if(target.gameObject.tag == "Bullet"){
				checkBow = true;
				gameObject.GetComponent<Rigidbody2D>().isKinematic = true;
				gameObject.GetComponent<tk2dSprite>().SetSprite("gongjian_2");
				gameObject.GetComponent<Collider2D>().enabled = false;
				transform.parent = target.transform;
				target.gameObject.GetComponent<BulletOfEnemy>().hit_dame_bow(damageBow);
			}
			break;
		}
	}
	void effOfFire(){
		// Walks GameManager's AllEnemy list and applies EffFireBow to each enemy whose position is
		// less than 1.5 world units from the arrow.
		for(int i = 0; i < GameManager.GetInstance().AllEnemy.Count; i++){
			distance = Vector3.Distance(transform.position, GameManager.GetInstance().AllEnemy[i].transform.position);
			if(distance < 1.5){
				GameManager.GetInstance().AllEnemy[i].gameObject.GetComponent<Enemy>().EffOfFire_Enemy(EffFireBow);
			}
		}
	}
	/// <summary>
	/// Non-trigger collisions only play a sound, and only for objects tagged Iron; no damage or
	/// sticking happens here.
	/// </summary>
	void OnCollisionEnter2D(Collision2D target){
		if(target.gameObject.tag == "Iron"){
			Audio.Instance.PlaySteel();
		}
	}
}
