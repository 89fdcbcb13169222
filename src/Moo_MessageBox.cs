/*
 * Reusable dialog with either a single OK button or yes and no buttons. A prepare method sets the
 * texts, the visible buttons and the callbacks, and a press closes the box before running the
 * matching callback.
 */
using UnityEngine;

public class Moo_MessageBox : MooMenu {
	
	public delegate void okFunction();
	public delegate void yesFunction();
	public delegate void noFunction();
	public okFunction current_ok_function;
	public noFunction current_no_function;
	public yesFunction current_yes_function;
	
	public MooButton btn_yes;
	public MooButton btn_no;
	public MooButton btn_ok;
	
	public MooSubText titleMesh;
	public MooSubText bodyMesh;
	
	public Moo_MessageBox(){
		
	}
	
	
	
	public override void safeUpdate(){
	}
	
	
	public override void buttonPressed(string inString){
		base.buttonPressed(inString);
		
		// The box pops down before the callback runs, so any menu the callback shows appears after
		// this one has gone.
		popDown(false);
		
		if(inString == "yes"){
			current_yes_function();
		}
		
		if(inString == "no"){
			current_no_function();
		}
		
		if(inString == "ok"){
			current_ok_function();
		}
	}
	
	public void prepareOKBox(string inTitle, string inMessage, okFunction inOKFunction){
		
		// Callbacks for the hidden buttons are cleared, so only the OK callback is set.
		current_no_function = null;
		current_yes_function = null;
		current_ok_function = inOKFunction;
		
		titleMesh.text = inTitle;
		bodyMesh.text = inMessage;
		
		btn_no.gameObject.SetActive(false);
		btn_yes.gameObject.SetActive(false);
		btn_ok.gameObject.SetActive(true);
	}
	
	public void prepareYesNoBox(string inTitle, string inMessage, noFunction inNoFunction, yesFunction inYesFunction){
		// Only the yes and no callbacks are set here, matching the two buttons shown below.
		current_no_function = inNoFunction;
		current_yes_function = inYesFunction;
		current_ok_function = null;
		
		titleMesh.text = inTitle;
		bodyMesh.text = inMessage;
		
		btn_no.gameObject.SetActive(true);
		btn_yes.gameObject.SetActive(true);
		btn_ok.gameObject.SetActive(false);
	}
	
}
