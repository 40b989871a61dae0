/*
 * Plays named sound effects through one AudioSource only while the saved sound setting is 1; Awake
 * exposes the latest instance as Instance.
 */
using UnityEngine;

public class Audio : MonoBehaviour {
	public static Audio Instance;
	public AudioSource audioSource;
	public AudioClip hitArrowEnemy;
	public AudioClip steel;
	public AudioClip lose;

	void Awake () {
		Instance = this;
	}
	public void PlayHitArrowEnemy(){
		Play(hitArrowEnemy);
	}
	public void PlaySteel(){
		Play(steel);
	}
	public void PlayLose(){
		Play(lose);
	}
	void Play(AudioClip clip){
		if(VariableSave.key_sound == 1){
			audioSource.PlayOneShot(clip);
		}
	}
}
