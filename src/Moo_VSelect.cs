/*
 * Vehicle-select screen in a hangar. Next and prev cycle through six planes, and each change
 * re-skins the display model, restarts its spin tween and shows either the play button or the
 * level needed to unlock the plane. popUp points the camera at the display and turns on the
 * hangar, and didPopUp schedules three spotlights by physics-step count. popDown switches the
 * extra lights and the hangar off and returns the camera to menu mode. The chosen index is shared
 * through AirportManager.selectedAirplaneId.
 */
using UnityEngine;

public class Moo_VSelect : MooMenu {
	
	
	public static bool isShowing = false;
	
	public Motorcycle_Controller displayPlane;
	public GameObject camerPosition;
	
	public GameObject btn_play;
	public GameObject btn_debug_play;
	
	public MooSubText txt_name;
	public MooSubText txt_unavailable;
	
	public GameObject sub_unavailable;
	public GameObject txt_hohoho;
	
	public GameObject btn_buy;
	
	public GameObject hangar;
	
	public GameObject extraLight1;
	public GameObject extraLight2;
	public GameObject extraLight3;
	
	public GameObject flare;
	int time1 = 0;
	int time2 = 0;
	int time3 = 0;
	
	int m_selectedPlane = 0;
	/// <summary>
	/// Both the getter and the setter wrap the index into 0..5, so next from 5 gives 0 and prev
	/// from 0 gives 5. The setter wraps before storing the id in AirportManager and refreshing the
	/// display.
	/// </summary>
	int selectedPlane
	{
		get
		{ 
			wrap();
			return m_selectedPlane; 
		}
		set
		{
			m_selectedPlane = value; 
			wrap();
			CameraFollow2D.self.camPosTarget	= camerPosition;
			CameraFollow2D.self.camLookTarget	= displayPlane.transform;
			AirportManager.selectedAirplaneId = m_selectedPlane;
			showPlane(m_selectedPlane);
		}
	}
	
	Tweenie currentTween;
	
	
	
	void showPlane(int inVal){
		if(currentTween != null){
			Destroy(currentTween);
		}
		
		// Any running tween is destroyed first so that only one drives the rotation; this one runs
		// from 0 to 360 at speed 1 with _rough false.
		currentTween = Tweenie.makeTweenie();
		currentTween.tween(0,360, tweenBack, false, 1);
		
		btn_play.SetActive(isPlaneAvailable);
			
		
		
		if(btn_debug_play)
			btn_debug_play.SetActive(!isPlaneAvailable && Persistent.debugButtons);
		
		sub_unavailable.SetActive(!isPlaneAvailable);		
		
		displayPlane.setSkin(AirportManager.selectedAirplaneId);
		
		if(!isPlaneAvailable){
			txt_unavailable.text = "Unlocked after level " + TT.red(levelForPlane.ToString());
		}
		
		txt_name.text = getPlaneName;
		
		txt_hohoho.SetActive(inVal == 5);
	}
	
	string b(string inString){
		return TT.blue(inString);	
	}

	string bp(int inVal){
		return b("$"+TT.price(inVal));	
	}
	
	void tweenBack(float inVal){
			// The tween keeps calling back after the menu closes, so once isShowing is false it is
			// destroyed instead of rotating the model. While the menu is showing, the rotation is
			// the tween value minus 30 degrees.
			if(isShowing == true){
			float newrot = inVal - 30;
			displayPlane.transform.localEulerAngles = new Vector3(0,newrot,0);
		}else{
			if(currentTween != null){
				Destroy(currentTween);
			}
		}
	}
	
	bool isPlaneAvailable{
		get{
			int levelMax = PlayerPrefs.GetInt("levelMax", 0);
			
			// A plane is available once the stored best level reaches its threshold; plane 3, for
			// example, needs a levelMax of at least 8.
			return (levelMax >= levelForPlane);
		}
	}
	
	int levelForPlane{
		get{
			int[] rets = {0,2,4,8,12,19};
			return rets[selectedPlane];
		}
	}
	
	string getPlaneName{
		get{
			switch(selectedPlane){
				
				default: return "FlyLite";
				case 1: return "Greenstar";
				case 2: return "Qu";
				case 3: return "Air Euro";
				case 4: return "Firebrand";
				case 5: return "Elf Air";
				
			}
		}
	}
	
	/// <summary>
	/// Only a single step past either end is corrected: values below 0 become 5, and values of 6 or
	/// more become 0.
	/// </summary>
	void wrap(){
		int howMany = 6;
		
		if(m_selectedPlane < 0){
			m_selectedPlane = howMany-1;	
		}
		if(m_selectedPlane >= howMany){
			m_selectedPlane = 0;	
		}
	}
	
	public static void show()
    {
        MooManager.show("moo_vselect");
    }
	
	public override void popUp()
    {
		flare.gameObject.SetActive(false);
		
		LevelManager.ClearLevel();
		isShowing = true;
		
		CameraFollow2D.self.menumode = false;
		hangar.SetActive(true);
		
		selectedPlane = AirportManager.selectedAirplaneId;
		
		
		CameraFollow2D.self.doChase(true);
		
		
		
		base.popUp();
	}
	
	int fixedFrameCount = 0;
	public override void didPopUp(){
		base.didPopUp();
		fixedFrameCount = 0;
		
		// The spotlights switch on at physics steps 5, 10 and 30 after the pop-up completes, each
		// with a sound.
		time1 = 5;
		time2 = 10;
		time3 = 30;
	}
	
	public override void popDown(bool forced){
		flare.gameObject.SetActive(true);
		extraLight1.gameObject.SetActive(false);
		extraLight2.gameObject.SetActive(false);
		extraLight3.gameObject.SetActive(false);
		base.popDown(forced);
		isShowing = false;
		hangar.SetActive(false);
		CameraFollow2D.self.menumode = true;
	}
	
	
	public override void buttonPressed(string inString)
    {
    	base.buttonPressed(inString);
		
		if(inString == "next"){
			selectedPlane ++;
		}
		if(inString == "prev"){
			selectedPlane --;
		}
		
		if(inString == "play"){
			LevelManager.LoadLevel(LevelManager.levelCache);
        }

    	if(inString == "back")
        {
    		Moo_LevelSelectSimple.show();
    	}

    	if(inString == "shop")
        {
            MooManager.self.showMenu("moo_shop", false, "moo_vselect");
    	}

    }
	
	public void messageBoxComplete()
    {
		MooManager.self.showMenu("moo_vselect", true, string.Empty);
	}
	
	public override void safeUpdate()
    {
		if(Input.GetKeyDown(KeyCode.Return) && isPlaneAvailable)
		{
			buttonPressed("play");
		}
	}
	
	
	public override void safeFixedUpdate(){
		
		if(fixedFrameCount == time1){
			extraLight2.gameObject.SetActive(true);
			SoundHandler.playClip(SoundHandler.self.clip_spotlight, true, 1);
		}
		if(fixedFrameCount == time2){
			extraLight3.gameObject.SetActive(true);
			SoundHandler.playClip(SoundHandler.self.clip_spotlight, true, 1);
		}
		if(fixedFrameCount == time3){
			extraLight1.gameObject.SetActive(true);
			SoundHandler.playClip(SoundHandler.self.clip_spotlight, true, 1);
		}
		
		fixedFrameCount ++;
		
	}
	
	
}
