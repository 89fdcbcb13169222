using UnityEngine;

/// <summary>
/// The vehicle: one look per vehicle id, and its nose angle.
/// </summary>
public class Motorcycle_Controller : MonoBehaviour {
	
	public static Motorcycle_Controller self = null;
	
	public GameObject[] skins;
	
	void Start(){
		self = this;
	}
	
	/// <summary>
	/// The z rotation in -180..180; 350 gives -10.
	/// </summary>
	public float getPitchDegrees(){
		return (transform.localEulerAngles.z % 360 + 540) % 360 - 180;
	}
	
	public void setSkin(int inID){
		for(int i = 0; i < skins.Length; i++){
			skins[i].SetActive(i == inID);
		}
	}
}
