/*
 * At startup, sets this object's renderer to the sorting layer name and order given in the
 * inspector. It does this for both mesh renderers and legacy particle renderers found on the same
 * object.
 */
using UnityEngine;

public class SortLayerObject : MonoBehaviour {
	public string nameLayer;
	public int sort;
	// Use this for initialization
	void Start () {
		if(gameObject.GetComponent<MeshRenderer> () != null){
			gameObject.GetComponent<MeshRenderer> ().GetComponent<Renderer> ().sortingLayerName = nameLayer;
			gameObject.GetComponent<MeshRenderer> ().GetComponent<Renderer> ().sortingOrder = sort;
		}
		if(gameObject.GetComponent<ParticleRenderer> () != null){
			gameObject.GetComponent<ParticleRenderer> ().GetComponent<Renderer> ().sortingLayerName = nameLayer;
			gameObject.GetComponent<ParticleRenderer> ().GetComponent<Renderer> ().sortingOrder = sort;
		}
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
