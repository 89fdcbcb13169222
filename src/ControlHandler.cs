/*
 * Lets static callers hide the bottom controls through the instance that Awake registers.
 */
using UnityEngine;

public class ControlHandler : MonoBehaviour {
	
	public static ControlHandler self = null;
	
	public GameObject bottomControls;
	
	void Awake(){
		self = this;
	}
	
	public static void hideBottomControls(){
		self.bottomControls.SetActive(false);
	}
}
