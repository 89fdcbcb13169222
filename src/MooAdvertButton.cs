using UnityEngine;

/// <summary>
/// Shows an advert's image; a click opens its link.
/// </summary>
public class MooAdvertButton : MonoBehaviour {
	
	public Texture2D texture;
	public string currentURL = "";
	
	public void setTexture(Texture2D inTexture){
		texture = inTexture;
	}
	
	public void setCurrentURL(string inURL){
		currentURL = inURL;
	}
	
	void OnMouseUpAsButton(){
		Application.OpenURL(currentURL);
	}
}
