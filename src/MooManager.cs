using UnityEngine;

/// <summary>
/// Shows one of the scene's screens by its object's name, popping down those that are up.
/// </summary>
public class MooManager : MonoBehaviour {
	
	public static MooManager self = null;
	
	public MooMenu[] menus;
	
	public string current = string.Empty;
	public string returnTo = string.Empty;
	
	void Awake(){
		self = this;
	}
	
	public static void show(string inName){
		self.showMenu(inName, false, string.Empty);
	}
	
	public void showMenu(string inName, bool forced, string inReturnTo){
		foreach(MooMenu menu in menus){
			if(menu.state == MooMenu.stateType.state_up){
				menu.popDown(forced);
			}
		}
		current = inName;
		returnTo = inReturnTo;
		foreach(MooMenu menu in menus){
			if(menu.name == inName){
				menu.popUp();
			}
		}
	}
}
