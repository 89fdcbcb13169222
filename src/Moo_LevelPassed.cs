/*
 * Level-complete menu. Each pop-up increments a persistent count of completed levels, nextlevel
 * advances through LevelManager, and shop opens moo_shop.
 */
using UnityEngine;

public class Moo_LevelPassed : MooMenu {
	
	public TextMesh txt_title_bottom;
	public TextMesh txt_waypoints;
	public TextMesh info_cash;
	
	int num_levels_completed = 0;
	
	public Moo_LevelPassed(){
		
	}
	
	public static void show()
    {
        MooManager.show("moo_levelpassed");
    }
	
	public override void popUp()
    {
		
		// The read defaults to 0, so the first completion stores 1.
		num_levels_completed = PlayerPrefs.GetInt("num_levels_completed", 0);
		num_levels_completed ++;
		PlayerPrefs.SetInt("num_levels_completed", num_levels_completed);
		
		base.popUp();
	}
	
	
	public override void buttonPressed(string inString)
    {
    	base.buttonPressed(inString);
		
		if(inString == "nextlevel")
        {
			LevelManager.doNextLevelAndInvokeRateScreen();
		}
			
		if(inString == "shop")
        {
			MooManager.self.showMenu("moo_shop", true, string.Empty);
		}
	}
	
	/// <summary>
	/// Opens the shop with moo_vselect as the third showMenu argument, whereas the shop button
	/// passes true and an empty string.
	/// </summary>
	public void messageBoxCallback()
    {
		MooManager.self.showMenu("moo_shop", false, "moo_vselect");
	}
	
	public override void safeUpdate(){
		
	}
	
	/// <summary>
	/// Rich-text helpers: b wraps text in TT.blue, c in TT.grey, and bp makes a blue dollar price.
	/// </summary>
	string b(string inString){
		return TT.blue(inString);	
	}
	
	string c(string inString){
		return TT.grey(inString);	
	}

	string bp(int inVal){
		return b("$"+TT.price(inVal));	
	}
}
