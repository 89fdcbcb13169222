using UnityEngine;

/// <summary>
/// Starts the game and takes Escape to the back screen.
/// </summary>
public class Persistent : MonoBehaviour {
	
	public static bool testing = false;
	public static bool debugButtons = false;
	/// <summary>
	/// The bought "no ads".
	/// </summary>
	public static bool disableAds = false;
	
	void Start(){
		AdHandler.init();
		Moo_Intro.show();
	}
	
	public static void checkEscapeKeyForExitScreen(){
		if(Input.GetKeyDown(KeyCode.Escape)){
			MooManager.self.showMenu("moo_backscreen", false, MooManager.self.current);
		}
	}
	
	public static void hideBackScreen(){
		MooManager.show(MooManager.self.returnTo);
	}
}
