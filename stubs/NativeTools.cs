// Stand-in for the native device plugin: a toast goes to the log, and off a device no packages are
// installed.
using UnityEngine;

public class NativeTools {
	
	public static void doToast(string inMessage){
		Debug.Log("Toast: " + inMessage);
	}
	
	public static string getPackages(){
		return string.Empty;
	}
}
