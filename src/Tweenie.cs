/*
 * Self-destroying tween component that feeds a float to a callback on each frame. tween() sets the
 * range and resets the state. Update first eases from start to end along a cosine over 90 degrees
 * of counter, then wobbles around the end with a decaying amplitude until counter reaches 450.
 * After that, disable() turns the component off and destroys its object 0.2 seconds later. setPos
 * can serve as the callback to move or scale tweenable.
 */
using UnityEngine;

public class Tweenie : MonoBehaviour {
	
	private float startPos;
	private float endPos;
	
	private float speed = 4;
	
	public delegate void callBackMethod(float outParam);
	public callBackMethod callBack;
	
	public string mTag = "";
	
	public int sign = 1;
	
	public float initialDistance;
	
	public float counter;
	
	public float velo;
	
	public bool ticked;
	public bool finished;
	
	public float outPos;
	
	public bool disabled = false;
	
	public bool xMode = true;
	
	public bool spriteMode = false;
	
	public GameObject tweenable;
	
	public static Tweenie makeTweenie(){
		GameObject newObj = new GameObject();
		newObj.AddComponent("Tweenie");
		Tweenie newScript = newObj.GetComponent<Tweenie>();
		newObj.name = "Tweener";
		return newScript;
	}
	
	public float sf = 10;
	
	public bool scaleMode = false;
	
	// Use this for initialization
	void Start () {
		
	}
	
	public bool playSound = false;
	
	private bool instant = false;
	
	// Update is called once per frame
	void Update () {
	
		if(callBack == null && tweenable == null){
			disable();
		}
		
		if(spriteMode && tweenable == null){
			disable();	
		}
		
		if(!finished){
			
			if(!ticked){
				counter += speed;
				
				// The cosine starts at startPos and reaches endPos at 90; with speed 4 this phase
				// takes 23 frames, the last one clamping from 92 to 90.
				if(counter > 90){
					ticked = true;
					counter = 90;
					velo = 10*speed;
				}
				
				float cos = Mathf.Cos(counter * Mathf.Deg2Rad);
				
				
				
				
				float offset = (cos * initialDistance);
				
				outPos = endPos - offset;
				
				if(instant){
					outPos = endPos;	
				}
				
			}else{
				counter += 2*speed;
				// The amplitude starts at 10*speed and shrinks by 6% each frame while counter
				// climbs by 2*speed, so at speed 4 the wobble lasts 45 frames, from 90 to 450.
				velo *= 0.94f;
				outPos = endPos + (Mathf.Cos(counter * Mathf.Deg2Rad) * velo * sign);	
				if(instant){
					outPos = endPos;	
				}
				
				if(counter >= 450){
					counter = 450;
					finished = true;
				}
			}
			
			if(callBack != null){
				callBack(outPos);
			}else{
				disable();	
			}
		}else{
			disable();	
		}
		
	}
	
	public void disable(){
		if(this != null){
			enabled = false;
			Destroy(gameObject, 0.2f);
		}
	}
	
	public void setPos(float inVal){
		
		if(tweenable != null){
			if(!scaleMode){
				if(xMode == true){
					tweenable.transform.localPosition = new Vector3(inVal,
						tweenable.transform.localPosition.y,
						tweenable.transform.localPosition.z);
				}else{
					tweenable.transform.localPosition = new Vector3(
						Mathf.Floor(tweenable.transform.localPosition.x),
						Mathf.Floor(inVal),
						tweenable.transform.localPosition.z);
				}
				
				
			}else{
				tweenable.transform.localScale = new Vector3(inVal/sf, inVal/sf, inVal/sf);
			}
			
		}else{
			disable();
		}
	}
	
	public void tween(float _startPos,
						float _endPos,
						callBackMethod _callBack,
						bool _rough = true,
						float _speed = 4,
						string _tag = "",
						bool _enabled = true
						
						){
		
		startPos = _startPos;
		endPos = _endPos;
		speed = _speed;
		
		callBack = _callBack;
		mTag = _tag;
		
		initialDistance = endPos-startPos;
		
		velo = 0;
		counter = 0;
		
		if(initialDistance < 0){
			sign = -1;
		}else{
			sign = 1;
		}
		
		// sign decides which side of endPos the wobble starts on, and passing _rough as false
		// flips it.
		if(_rough == false){
			sign *= -1;
		}
		
		ticked = false;
		finished = false;
		
		if(_enabled == false){
			disable();
		}
		
	}
}
