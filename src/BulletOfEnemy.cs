/*
 * Subtracts hit damage from blood, destroying its object at zero or less.
 */
using UnityEngine;

public class BulletOfEnemy : MonoBehaviour {
	public int blood;

	public void hit_dame_bow(int damage){
		blood = blood - damage;
		if(blood <= 0){
			Destroy(gameObject);
		}
	}
}
