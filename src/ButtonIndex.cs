/*
 * Holds one integer index attached to a button object.
 */
using UnityEngine;

public class ButtonIndex : MonoBehaviour {
	public int index;
}
