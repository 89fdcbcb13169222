// Stand-in for the AdMob ad plugin: no network. It logs each call and keeps the loaded banner's layout
// and whether the banner shows.
using UnityEngine;

public class AdmobAd {
	
	public enum BannerAdType { Banner }
	public enum AdLayout { Top, Bottom }
	
	static AdmobAd instance = new AdmobAd();
	
	public AdLayout bannerLayout;
	public bool bannerShowing = false;
	
	public static AdmobAd Instance(){
		return instance;
	}
	
	public void LoadInterstitialAd(bool hide){
		Debug.Log("AdmobAd: interstitial loaded" + (hide ? ", hidden" : ""));
	}
	
	public void LoadBannerAd(BannerAdType type, AdLayout layout){
		bannerLayout = layout;
		Debug.Log("AdmobAd: " + type + " loaded at the " + layout);
	}
	
	public void ShowBannerAd(){
		bannerShowing = true;
		Debug.Log("AdmobAd: banner shown");
	}
	
	public void HideBannerAd(){
		bannerShowing = false;
		Debug.Log("AdmobAd: banner hidden");
	}
}
