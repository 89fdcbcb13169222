/*
 * Scrolls a material's texture vertically with the bike's pitch while playing; for example, 36
 * degrees gives an offset of 0.4 - 0.2 = 0.2.
 */
using UnityEngine;

public class AttitudeMeter : MonoBehaviour {
	
	public Material m_myMaterial;
		
	
	// Update is called once per frame
	void Update () {
		if((Motorcycle_Controller.self != null) && (LevelManager.playing))
		{
			float pitchDegrees = Motorcycle_Controller.self.getPitchDegrees();
			m_myMaterial.mainTextureOffset = new Vector2(0, 0.4f - (pitchDegrees / 180));
		}

	}
}
