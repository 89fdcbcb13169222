/*
 * Holds a string that the host prints while its object is active.
 */
using UnityEngine;

public class MooSubText : MonoBehaviour {
	
	public string text = "";
}
