/*
 * Exit-confirmation menu that waits until adverts have downloaded, then picks three advert slots
 * over successive frames and puts each one's texture and link on a button. The picks are kept in
 * per-slot strings and flags that popUp clears, so each showing makes a fresh selection. Its yes
 * and no buttons log the play count, then quit the app or hide the screen.
 */
using UnityEngine;
using LitJson;
public class Moo_BackScreen: MooMenu{
	
	public MooAdvertButton btn1;
	public MooAdvertButton btn2;
	public MooAdvertButton btn3;
	
	bool advert1Done = false;
	bool advert2Done = false;
	bool advert3Done = false;
	
	string advert1String = "";
	string advert2String = "";
	string advert3String = "";
	
	bool allAdvertsDone = false;
	
	public override void safeStart(){
		
	}
	
	public override void safeUpdate(){
		if(!allAdvertsDone){
			if(BackScreenConnect.has_downloaded_adverts){
				
				
				
				// At most one slot is tried per frame, and an empty result leaves that slot
				// unfilled so it is tried again on the next frame.
				if(!advert1Done){
					advert1String = BackScreenConnect.getRandomSlot("!", "!");
					if(advert1String != string.Empty){
						advert1Done = true;	
					}
				}else if(!advert2Done){
					advert2String = BackScreenConnect.getRandomSlot(advert1String, "!");
					if(advert2String != string.Empty){
						advert2Done = true;
					}
					
				}else if(!advert3Done){
					advert3String = BackScreenConnect.getRandomSlot(advert1String, advert2String);
					if(advert3String != string.Empty){
						advert3Done = true;
					}
					
				}
				
				// The buttons are filled only once all three IDs exist, and allAdvertsDone stops
				// any further picking until popUp resets it.
				if(advert1Done && advert2Done && advert3Done){
					allAdvertsDone = true;
					
					
					IASAdvert advert = BackScreenConnect.advertFromID(advert1String);
					btn1.setTexture(advert.getTexture());
					btn1.setCurrentURL(advert.getLinkURL());	
					
					IASAdvert advert2 = BackScreenConnect.advertFromID(advert2String);
					btn2.setTexture(advert2.getTexture());
					btn2.setCurrentURL(advert2.getLinkURL());	
					
					IASAdvert advert3 = BackScreenConnect.advertFromID(advert3String);
					btn3.setTexture(advert3.getTexture());
					btn3.setCurrentURL(advert3.getLinkURL());	
					
					
				}
			}
		}
	}
	
	
	public override void popUp(){
		base.popUp();
		advert1Done = false;
		advert2Done = false;
		advert3Done = false;
		
		advert1String = "";
		advert2String = "";
		advert3String = "";
		
		allAdvertsDone = false;
		
	}
	
	public override void buttonPressed(string inString){
		base.buttonPressed(inString);
		if(inString == "yes"){
			GoogleAnalytics.LogEvent("User exited from back screen. Gameplays: " + LevelManager.numPlays);
			Application.Quit();
		}
		
		if(inString == "no"){
			GoogleAnalytics.LogEvent("User returned to game from backscreen. Gameplays: " + LevelManager.numPlays);
			Persistent.hideBackScreen();
		}
	}
}
