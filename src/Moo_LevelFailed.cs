/*
 * Failure menu opened by name through MooManager; it hides the bottom controls on pop-up and maps
 * the R key to retry.
 */
using UnityEngine;

public class Moo_LevelFailed : MooMenu {
	
	/// <summary>
	/// Not used.
	/// </summary>
	int retryCount = 0;
	
	public Moo_LevelFailed()
    {
		
	}
	
	public static void show()
    {
        MooManager.show("moo_levelfailed");
    }
		
	public override void safeUpdate()
    {
		if(Input.GetKeyDown(KeyCode.R))
		{
			buttonPressed("retry");
		}
    }
	
	public override void popUp()
    {
		ControlHandler.hideBottomControls();
		base.popUp();
	}
	
	
	public override void buttonPressed(string inString)
    {
    	base.buttonPressed(inString);
    	
		// Every button restarts the level, including shop, which then also opens moo_shop.
		LevelManager.restartLevel();

    	if(inString == "shop")
        {
    		MooManager.show("moo_shop");
    	}

    }
}
