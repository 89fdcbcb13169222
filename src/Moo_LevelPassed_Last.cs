/*
 * Final-level menu that is opened by name through MooManager and only forwards button presses to
 * the base menu.
 */
using UnityEngine;

public class Moo_LevelPassed_Last : MooMenu {
	
    public Moo_LevelPassed_Last(){
		
	}
	
	public static void show(){
        MooManager.show("moo_levelpassed_last");
    }
	
	public override void safeUpdate(){
	}
	
	public override void buttonPressed(string inString)
    {
    	base.buttonPressed(inString);
    }
}
