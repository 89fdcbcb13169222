// Stand-in for the Unity engine (Unity is not rebuilt): only the members the game's scripts use, plus
// what the host's part needs to run frames (Time.frameCount, Input.PressKey, Application.quitting).
// A destroyed object compares equal to null and gets no more messages; a disabled behaviour gets none.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	
	public class Object {
		
		int destroyFrame = int.MaxValue;
		
		public virtual string name{ get; set; } = "";
		
		protected virtual bool alive{
			get{ return Time.frameCount < destroyFrame; }
		}
		
		/// <summary>
		/// The delay counts 60 frames a second.
		/// </summary>
		public static void Destroy(Object obj, float delay = 0){
			obj.destroyFrame = Math.Min(obj.destroyFrame, Time.frameCount + (int)(delay * 60));
		}
		
		/// <summary>
		/// The live components of the scene's active objects.
		/// </summary>
		public static T[] FindObjectsOfType<T>(){
			return GameObject.scene.Where(g => g && g.activeSelf).SelectMany(g => g.GetComponents<T>()).ToArray();
		}
		
		public static implicit operator bool(Object obj){
			return !ReferenceEquals(obj, null) && obj.alive;
		}
		
		public static bool operator ==(Object a, Object b){
			return ReferenceEquals(a, b) || (!a && !b);
		}
		
		public static bool operator !=(Object a, Object b){
			return !(a == b);
		}
		
		public override bool Equals(object other){
			return base.Equals(other);
		}
		
		public override int GetHashCode(){
			return base.GetHashCode();
		}
	}
	
	public class GameObject : Object {
		
		internal static List<GameObject> scene = new List<GameObject>();
		List<Component> components = new List<Component>();
		public Transform transform;
		public bool activeSelf = true;
		
		public GameObject(){
			name = "New Game Object";
			scene.Add(this);
			transform = AddComponent<Transform>();
		}
		
		public GameObject gameObject{
			get{ return this; }
		}
		
		public void SetActive(bool value){
			activeSelf = value;
		}
		
		public Component AddComponent(string className){
			return AddComponent(Type.GetType(className));
		}
		
		public T AddComponent<T>() where T : Component{
			return (T)AddComponent(typeof(T));
		}
		
		Component AddComponent(Type type){
			Component component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			components.Add(component);
			send(component, "Awake");
			return component;
		}
		
		public T GetComponent<T>(){
			return GetComponents<T>().FirstOrDefault();
		}
		
		public T[] GetComponents<T>(){
			return components.Where(c => c).OfType<T>().ToArray();
		}
		
		/// <summary>
		/// Calls the method of that name on each live, enabled component: the most derived declaration,
		/// private or public.
		/// </summary>
		public void SendMessage(string methodName){
			foreach(Component component in components.ToArray()){
				if(component && !(component is Behaviour behaviour && !behaviour.enabled)){
					send(component, methodName);
				}
			}
		}
		
		static void send(Component component, string methodName){
			for(Type type = component.GetType(); type != null; type = type.BaseType){
				MethodInfo method = type.GetMethod(methodName, BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
				if(method != null){
					method.Invoke(component, BindingFlags.DoNotWrapExceptions, null, null, null);
					return;
				}
			}
		}
	}
	
	public class Component : Object {
		
		public GameObject gameObject;
		
		public override string name{
			get{ return gameObject.name; }
			set{ gameObject.name = value; }
		}
		
		protected override bool alive{
			get{ return base.alive && gameObject; }
		}
		
		public Transform transform{
			get{ return gameObject.transform; }
		}
		
		public T GetComponent<T>(){
			return gameObject.GetComponent<T>();
		}
	}
	
	public class Behaviour : Component {
		public bool enabled = true;
	}
	
	public class MonoBehaviour : Behaviour {
	}
	
	public class Transform : Component {
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3(1, 1, 1);
		public Vector3 localEulerAngles;
	}
	
	public struct Vector2 {
		public float x, y;
		
		public Vector2(float x, float y){
			this.x = x;
			this.y = y;
		}
	}
	
	public struct Vector3 {
		public float x, y, z;
		
		public Vector3(float x, float y, float z){
			this.x = x;
			this.y = y;
			this.z = z;
		}
	}
	
	public static class Mathf {
		public const float Deg2Rad = (float)(Math.PI / 180);
		
		public static float Cos(float f){
			return (float)Math.Cos(f);
		}
		
		public static float Floor(float f){
			return (float)Math.Floor(f);
		}
	}
	
	public static class Debug {
		public static void Log(object message){
			Console.WriteLine(message);
		}
		
		public static void LogError(object message){
			Console.WriteLine("Error: " + message);
		}
	}
	
	/// <summary>
	/// Kept in memory for the run.
	/// </summary>
	public static class PlayerPrefs {
		
		static Dictionary<string, object> values = new Dictionary<string, object>();
		
		public static int GetInt(string key, int defaultValue = 0){
			return values.TryGetValue(key, out object value) ? (int)value : defaultValue;
		}
		
		public static void SetInt(string key, int value){
			values[key] = value;
		}
		
		public static float GetFloat(string key, float defaultValue = 0){
			return values.TryGetValue(key, out object value) ? (float)value : defaultValue;
		}
		
		public static void SetFloat(string key, float value){
			values[key] = value;
		}
		
		public static void Save(){
		}
	}
	
	/// <summary>
	/// The host counts the frames.
	/// </summary>
	public static class Time {
		public static int frameCount = 0;
	}
	
	public enum KeyCode { Return, R, Escape }
	
	public static class Input {
		
		static KeyCode pressedKey;
		static int pressedFrame = -1;
		
		/// <summary>
		/// The host's key press: the key is down in the next frame only.
		/// </summary>
		public static void PressKey(KeyCode key){
			pressedKey = key;
			pressedFrame = Time.frameCount + 1;
		}
		
		public static bool GetKeyDown(KeyCode key){
			return key == pressedKey && Time.frameCount == pressedFrame;
		}
	}
	
	public enum RuntimePlatform { Android, LinuxPlayer }
	
	public static class Application {
		
		public static RuntimePlatform platform = RuntimePlatform.LinuxPlayer;
		public static string identifier = "com.Company.ProductName";
		
		/// <summary>
		/// The host ends the run on it.
		/// </summary>
		public static event Action quitting;
		
		public static void Quit(){
			Debug.Log("Application.Quit");
			quitting?.Invoke();
		}
		
		/// <summary>
		/// No browser: the address goes to the log.
		/// </summary>
		public static void OpenURL(string url){
			Debug.Log("Application.OpenURL: " + url);
		}
	}
	
	public class Material : Object {
		public Vector2 mainTextureOffset;
	}
	
	public class Texture2D : Object {
		public Texture2D(int width, int height){
		}
	}
	
	public class TextMesh : Component {
	}
	
	public class AudioClip : Object {
	}
	
	/// <summary>
	/// No sound: playing writes the clip's name to the log.
	/// </summary>
	public class AudioSource : Behaviour {
		
		public AudioClip clip;
		public float volume = 1;
		
		public void Play(){
			Debug.Log("AudioSource: playing " + clip.name);
		}
		
		public void PlayOneShot(AudioClip oneShot, float volumeScale){
			Debug.Log("AudioSource: playing " + oneShot.name + " once");
		}
	}
}
