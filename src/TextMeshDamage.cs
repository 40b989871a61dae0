/*
 * Shows the Blood number in the given font on a text mesh, then removes the object after one
 * second.
 */
using UnityEngine;

public class TextMeshDamage : MonoBehaviour {
	public tk2dFontData a;
	public tk2dTextMesh textMeshBlood;
	public int Blood;
	// Use this for initialization
	void Start () {
		textMeshBlood.font = a;
		textMeshBlood.text = Blood.ToString();
		textMeshBlood.Commit ();
		Destroy (gameObject, 1f);
	}
	
}
