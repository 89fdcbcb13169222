/*
 * Briefing menu that hides the HUD, points BriefReader.self at its own BriefReader component,
 * loads the values for level 1 and activates the reader before popping up.
 */
using UnityEngine;

public class Moo_Brief : MooMenu {

	public static bool shownOneBrief = false;
	
	public static void show()
	{
		MooManager.show("moo_brief");
	}
	
	public override void popUp(){
		MooHud.hideEverything();
		
		BriefReader.self = this.GetComponent<BriefReader>();
		
		BriefReader.setValuesForLevel(1);
		
		BriefReader.self.gameObject.SetActive(true);
		
		if(shownOneBrief == false){
			shownOneBrief = true;
		}
		
		base.popUp();
		
	}
	
	public override void didPopUp(){
		base.didPopUp();
		// Activation is repeated once the pop-up completes, guarded in case self is unset.
		if(BriefReader.self != null){
			
			BriefReader.self.gameObject.SetActive(true);
		}
	}
	
	public override void buttonPressed(string inString){
		base.buttonPressed(inString);
	}
	
	public override void safeUpdate(){
	}
}
