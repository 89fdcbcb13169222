/*
 * Rating prompt that hides the HUD and banner on pop-up. Yes calls StaticBits.RateMe and goes to
 * level select; no advances to the next level through LevelManager.
 */
using UnityEngine;

public class Moo_RateScreen : MooMenu {
	
	
	public Moo_RateScreen()
    {
		
	}
	
	public static void show()
    {
        MooManager.show("moo_ratescreen");
    }
	
	public override void popUp()
    {
		MooHud.hideEverything();
		AdHandler.hideAdvert();
		base.popUp();
	}
	
	public override void safeUpdate(){
		
	}
	
	
	public override void buttonPressed(string inString)
    {
    	base.buttonPressed(inString);
		
    	if (inString == "yes")
        {
			StaticBits.RateMe();
      		Moo_LevelSelectSimple.show();
			
    	}

    	if (inString == "no")
        {
      		LevelManager.doNextLevelAndInvokeRateScreen();
    	}

    }
	
}
