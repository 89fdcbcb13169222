// The host's part, which Unity plays in the game: it builds the scene's objects in code (missing art
// is blank), runs the frames and takes typed keys and button presses.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Object = UnityEngine.Object;

public static class Host {
	
	static HashSet<GameObject> started = new HashSet<GameObject>();
	static bool quit = false;
	
	/// <summary>
	/// Each line: Return, Escape or R presses that key for one frame, any other word is a button press on
	/// the screen that is up; then 60 frames run and what is up is printed.
	/// </summary>
	public static void Main(){
		Application.quitting += () => quit = true;
		BuildScene();
		Frames(60);
		Print();
		string line;
		while(!quit && (line = Console.ReadLine()) != null){
			Type(line.Trim());
			Frames(60);
			if(!quit){
				Print();
			}
		}
	}
	
	static T make<T>(string name) where T : Component {
		GameObject obj = new GameObject();
		obj.name = name;
		return obj.AddComponent<T>();
	}
	
	static T screen<T>(string name) where T : MooMenu {
		T menu = make<T>(name);
		menu.gameObject.SetActive(false);
		return menu;
	}
	
	static GameObject hidden(){
		GameObject obj = new GameObject();
		obj.SetActive(false);
		return obj;
	}
	
	static MooSubText text(){
		return make<MooSubText>("text");
	}
	
	/// <summary>
	/// A new scene: the objects of the one before are destroyed.
	/// </summary>
	public static void BuildScene(){
		foreach(Transform old in Object.FindObjectsOfType<Transform>()){
			Object.Destroy(old.gameObject);
		}
		
		Moo_MessageBox box = screen<Moo_MessageBox>("moo_messagebox");
		box.btn_yes = make<MooButton>("btn_yes");
		box.btn_no = make<MooButton>("btn_no");
		box.btn_ok = make<MooButton>("btn_ok");
		box.titleMesh = text();
		box.bodyMesh = text();
		
		Moo_BackScreen back = screen<Moo_BackScreen>("moo_backscreen");
		back.btn1 = make<MooAdvertButton>("btn1");
		back.btn2 = make<MooAdvertButton>("btn2");
		back.btn3 = make<MooAdvertButton>("btn3");
		
		Moo_Intro intro = screen<Moo_Intro>("moo_intro");
		intro.followObj = new GameObject();
		intro.lookObj = new GameObject();
		
		Moo_LevelPassed passed = screen<Moo_LevelPassed>("moo_levelpassed");
		passed.txt_title_bottom = make<TextMesh>("txt_title_bottom");
		passed.txt_waypoints = make<TextMesh>("txt_waypoints");
		passed.info_cash = make<TextMesh>("info_cash");
		
		Moo_Brief brief = screen<Moo_Brief>("moo_brief");
		brief.gameObject.AddComponent<BriefReader>().txt_level = text();
		
		Motorcycle_Controller vehicle = make<Motorcycle_Controller>("vehicle");
		vehicle.skins = Enumerable.Range(0, 6).Select(i => new GameObject()).ToArray();
		
		Moo_VSelect vselect = screen<Moo_VSelect>("moo_vselect");
		vselect.displayPlane = vehicle;
		vselect.camerPosition = new GameObject();
		vselect.btn_play = new GameObject();
		vselect.btn_debug_play = new GameObject();
		vselect.txt_name = text();
		// The unavailable text lies on the object that sub_unavailable switches.
		vselect.txt_unavailable = text();
		vselect.sub_unavailable = vselect.txt_unavailable.gameObject;
		vselect.txt_hohoho = new GameObject();
		vselect.btn_buy = new GameObject();
		// As the showroom leaves them when it pops down.
		vselect.hangar = hidden();
		vselect.extraLight1 = hidden();
		vselect.extraLight2 = hidden();
		vselect.extraLight3 = hidden();
		vselect.flare = new GameObject();
		
		MooManager manager = make<MooManager>("MooManager");
		manager.menus = new MooMenu[]{ box, back, intro, passed, brief, vselect,
			screen<Moo_LevelSelectSimple>("moo_levelselectsimple"),
			screen<Moo_LevelPassed_Last>("moo_levelpassed_last"),
			screen<Moo_LevelFailed>("moo_levelfailed"),
			screen<Moo_RateScreen>("moo_ratescreen"),
			screen<Moo_LoadingScreen>("moo_loading"),
			screen<MooMenu>("moo_shop") };
		
		make<AirportManager>("AirportManager");
		make<CameraFollow2D>("camera");
		SoundHandler sound = make<SoundHandler>("SoundHandler");
		sound.gameObject.AddComponent<AudioSource>();
		sound.clip_spotlight = new AudioClip(){ name = "spotlight" };
		make<MooHud>("hud");
		make<ControlHandler>("controls").bottomControls = new GameObject();
		make<AttitudeMeter>("attitude").m_myMaterial = new Material();
		make<Persistent>("Persistent");
	}
	
	/// <summary>
	/// As Unity runs them: Start once, then one FixedUpdate and Update a frame, on the objects active
	/// at the frame's start, so a screen shown during a frame gets its first Update in the next.
	/// </summary>
	public static void Frames(int count){
		for(int i = 0; i < count && !quit; i++){
			Time.frameCount ++;
			GameObject[] live = Object.FindObjectsOfType<Transform>().Select(t => t.gameObject).ToArray();
			foreach(string message in new[]{ "Start", "FixedUpdate", "Update" }){
				foreach(GameObject obj in live){
					if(obj.activeSelf && (message != "Start" || started.Add(obj))){
						obj.SendMessage(message);
					}
				}
			}
		}
	}
	
	public static void Type(string word){
		if(Enum.IsDefined(typeof(KeyCode), word)){
			Input.PressKey(Enum.Parse<KeyCode>(word));
		}else{
			foreach(MooMenu menu in Up().Take(1)){
				menu.buttonPressed(word);
			}
		}
	}
	
	public static MooMenu[] Up(){
		return Object.FindObjectsOfType<MooMenu>();
	}
	
	static void Print(){
		foreach(MooMenu menu in Up()){
			Console.WriteLine("== up: " + menu.name);
			foreach(MonoBehaviour part in menu.gameObject.GetComponents<MonoBehaviour>()){
				foreach(var field in part.GetType().GetFields()){
					object value = field.GetValue(part);
					if(value is MooSubText sub && sub.gameObject.activeSelf){
						Console.WriteLine("   " + field.Name + ": " + sub.text);
					}
					if(value is MooAdvertButton advert && advert.texture){
						Console.WriteLine("   " + field.Name + ": " + advert.texture.name + " -> " + advert.currentURL);
					}
				}
			}
		}
		if(LevelManager.playing){
			Console.WriteLine("== level " + LevelManager.levelCache + " playing (plays: " + LevelManager.numPlays + ")");
		}
		Console.WriteLine("--");
	}
}
