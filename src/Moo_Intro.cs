/*
 * Title menu. Play, from the button or the Return key, shows an interstitial and then the level
 * select, while shop opens moo_shop. In testing mode, stored progress is reset at start and play
 * runs every frame.
 */
using UnityEngine;

public class Moo_Intro : MooMenu {
	
	public GameObject followObj;
	public GameObject lookObj;
	bool gotPackages = false;
	
	public override void safeStart(){
		if(Persistent.testing){
			PlayerPrefs.SetInt("shownRateScreen", 0);	
			PlayerPrefs.SetInt("medal", 0);
			PlayerPrefs.SetFloat("best", 0);
			PlayerPrefs.Save();
		}
	}
	
	public override void safeUpdate(){
		
		// In testing mode this fires every frame, so the menu passes straight through to level
		// select.
		if(Persistent.testing){
			gogogo();
		}
		
		if(Input.GetKeyDown(KeyCode.Return)){
			buttonPressed("play");
		}
		
		Persistent.checkEscapeKeyForExitScreen();
	}
	
	void gogogo(){
		if(Application.platform == RuntimePlatform.Android){
			NativeTools.doToast("Don't forget to rate the game if you enjoy it!");
		}
		AdHandler.showInterstitial();
		Moo_LevelSelectSimple.show();
	}
	
	public static void show(){
		AdHandler.showInterstitial(true);
		LevelManager.ClearLevel();
		MooManager.show("moo_intro");
		LevelManager.hasFinishedTutorial = false;
	}
	
	
	public override void buttonPressed(string inString){
		
		base.buttonPressed(inString);
		
		// The installed-package check runs only on the first button press and only logs its
		// result.
		if(!gotPackages){
			gotPackages = true;
			
			string packages = NativeTools.getPackages();
			
			if(packages.IndexOf("com.yi") > -1){
					Debug.Log("found us!");
			}else{
				Debug.Log("not found us!");
			}
			
		}
		
		if(inString == "play"){
			gogogo();
		}
		if(inString == "shop"){
			MooManager.show("moo_shop");
		}
	}
}
