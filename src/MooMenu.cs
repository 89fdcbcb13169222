using UnityEngine;

/// <summary>
/// Base of every screen: the engine's messages reach the safe methods, and Update and FixedUpdate only
/// while the screen is up.
/// </summary>
public class MooMenu : MonoBehaviour {
	
	public enum stateType { state_up, state_down }
	
	public stateType state = stateType.state_down;
	
	void Start(){
		safeStart();
	}
	
	void Update(){
		if(state == stateType.state_up){
			safeUpdate();
		}
	}
	
	void FixedUpdate(){
		if(state == stateType.state_up){
			safeFixedUpdate();
		}
	}
	
	public virtual void safeStart(){
	}
	
	public virtual void safeUpdate(){
	}
	
	public virtual void safeFixedUpdate(){
	}
	
	public virtual void popUp(){
		gameObject.SetActive(true);
		state = stateType.state_up;
		didPopUp();
	}
	
	public virtual void didPopUp(){
	}
	
	public virtual void popDown(bool forced){
		state = stateType.state_down;
		gameObject.SetActive(false);
	}
	
	public virtual void buttonPressed(string inString){
	}
}
