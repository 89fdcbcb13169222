/*
 * Delays LevelManager.continueLoading until after the menu has popped up: didPopUp sets the
 * counter to 50, and it counts down on each physics step.
 */
using UnityEngine;

public class Moo_LoadingScreen : MooMenu {
	
	int downCounter = -1;
	
	public Moo_LoadingScreen()
    {
		
	}
	
	public static void show()
    {
        MooManager.show("moo_loading");
    }
	
	public override void didPopUp(){
		downCounter = 50;
	}
	
	void FixedUpdate()
    {
		if(state == stateType.state_up)
        {
			downCounter --;
			// This fires on the 51st step; later steps push the counter below -1, so it fires once
			// per pop-up.
			if(downCounter == -1)
            {
				LevelManager.continueLoading();
			}
		}
	}
	
	public override void safeUpdate(){
		
	}
}
