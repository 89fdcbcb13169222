// Stand-in for the analytics plugin: each event goes to the log.
using UnityEngine;

public class GoogleAnalytics {
	
	public static void LogEvent(string inEvent){
		Debug.Log("GoogleAnalytics: " + inEvent);
	}
}
