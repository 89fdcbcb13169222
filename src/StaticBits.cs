using UnityEngine;

public class StaticBits {
	
	/// <summary>
	/// Opens the game's store page.
	/// </summary>
	public static void RateMe(){
		Application.OpenURL("market://details?id=" + Application.identifier);
	}
}
