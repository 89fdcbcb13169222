/*
 * Holds shared static selection state and keeps the first started instance in self; any later
 * instance only logs an error.
 */
using UnityEngine;

public class AirportManager : MonoBehaviour {
	
	public static AirportManager self = null;
	
	public static GameObject currentStartPoint = null;
	public static GameObject currentEndPoint = null;
	
	public static int selectedAirplaneId = 0;
	
	public void Start()
    {
		if(self == null)
        {
			self = this;
		}
		else
        {
			Debug.LogError("AirportManager: Duplicate instance");
		}
		
	}
}
