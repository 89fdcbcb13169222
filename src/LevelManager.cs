using UnityEngine;

/// <summary>
/// Which level is loaded and whether it plays; the levels' own content is not part of these scripts.
/// </summary>
public class LevelManager {
	
	public static int numPlays = 0;
	public static bool playing = false;
	public static int levelCache = 0;
	public static bool hasFinishedTutorial = false;
	
	public static void LoadLevel(int inLevel){
		levelCache = inLevel;
		Moo_LoadingScreen.show();
	}
	
	/// <summary>
	/// Called by the loading screen once it has waited.
	/// </summary>
	public static void continueLoading(){
		foreach(Moo_LoadingScreen screen in Object.FindObjectsOfType<Moo_LoadingScreen>()){
			screen.popDown(false);
		}
		playing = true;
		numPlays ++;
	}
	
	public static void ClearLevel(){
		playing = false;
	}
	
	public static void restartLevel(){
		LoadLevel(levelCache);
	}
	
	/// <summary>
	/// Raises levelMax to the level just passed, then shows the rate screen the first time, else loads
	/// the next level.
	/// </summary>
	public static void doNextLevelAndInvokeRateScreen(){
		if(PlayerPrefs.GetInt("levelMax", 0) < levelCache){
			PlayerPrefs.SetInt("levelMax", levelCache);
		}
		if(PlayerPrefs.GetInt("shownRateScreen", 0) == 0){
			PlayerPrefs.SetInt("shownRateScreen", 1);
			Moo_RateScreen.show();
		}else{
			LoadLevel(levelCache + 1);
		}
	}
}
