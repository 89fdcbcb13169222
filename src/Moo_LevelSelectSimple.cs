/*
 * Level-select menu that clears the current level on pop-up, checks Escape for the exit screen,
 * and starts levels by index.
 */
using UnityEngine;

public class Moo_LevelSelectSimple : MooMenu {
	
	public Moo_LevelSelectSimple()
    {
		
	}
	
	public static void show()
    {
        MooManager.show("moo_levelselectsimple");
    }
	
	public override void safeUpdate()
    {
		Persistent.checkEscapeKeyForExitScreen();
		if(Input.GetKeyDown(KeyCode.Return))
		{
			// Return starts level 0; the sandbox button uses index 20, and back returns to the
			// intro.
			LevelManager.LoadLevel(0);
		}
	}
	
	public override void safeStart(){
		base.safeStart();
	}
	
	public override void popUp()
    {
		LevelManager.ClearLevel();
		
		base.popUp();
	}
	
	
	public override void buttonPressed(string inString)
    {
    	base.buttonPressed(inString);
		
		if(inString == "back")
        {
			Moo_Intro.show();	
		}
		
		if(inString == "sandbox")
        {
			LevelManager.LoadLevel(20);
		}
	}
}
