using UnityEngine;

/// <summary>
/// Plays the game's clips through the AudioSource beside it.
/// </summary>
public class SoundHandler : MonoBehaviour {
	
	public static SoundHandler self = null;
	
	public AudioClip clip_spotlight;
	
	void Awake(){
		self = this;
	}
	
	public static void playClip(AudioClip inClip, bool oneShot, float inVolume){
		AudioSource source = self.GetComponent<AudioSource>();
		if(oneShot){
			source.PlayOneShot(inClip, inVolume);
		}else{
			source.clip = inClip;
			source.volume = inVolume;
			source.Play();
		}
	}
}
