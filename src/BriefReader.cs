using UnityEngine;

/// <summary>
/// Fills the brief shown beside Moo_Brief; a level's brief is its number.
/// </summary>
public class BriefReader : MonoBehaviour {
	
	public static BriefReader self = null;
	
	public MooSubText txt_level;
	
	public static void setValuesForLevel(int inLevel){
		self.txt_level.text = "Level " + inLevel;
	}
}
