using UnityEngine;

/// <summary>
/// While chasing and not in menu mode, the camera takes camPosTarget's position each frame.
/// </summary>
public class CameraFollow2D : MonoBehaviour {
	
	public static CameraFollow2D self = null;
	
	public GameObject camPosTarget;
	public Transform camLookTarget;
	public bool menumode = true;
	
	bool chasing = false;
	
	void Awake(){
		self = this;
	}
	
	public void doChase(bool inChase){
		chasing = inChase;
	}
	
	void Update(){
		if(chasing && !menumode){
			transform.localPosition = camPosTarget.transform.localPosition;
		}
	}
}
