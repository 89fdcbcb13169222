/*
 * Static hideEverything deactivates the HUD object that Awake registered as self.
 */
using UnityEngine;

public class MooHud : MonoBehaviour {
	
	public static MooHud self = null;
	
	void Awake(){
		self = this;
	}
	
	public static void hideEverything(){
		self.gameObject.SetActive(false);
	}
}
