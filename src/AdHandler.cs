/*
 * Thin static wrapper over the AdmobAd singleton. showAdvert loads a banner only on its first use
 * or when the side changes between top and bottom, then shows it, and does nothing while
 * Persistent.disableAds is set.
 */
using UnityEngine;

public class AdHandler {
	
	public static bool initialised = false;
	
	public static void init(bool force = false){
		
		if(!initialised || force){
			initialised = true;
		}
	}
	
	public static void showInterstitial(bool hide = false){
		AdmobAd.Instance().LoadInterstitialAd(hide);	
	}
	
	static bool hasLoadedOne = false;
	static bool lastWasTop = false;
	
	public static void showAdvert(bool top = true){
		
		if(willAdvertShow){
		
			// Repeat calls for the same side skip the reload and only show the banner again.
			if(lastWasTop != top || !hasLoadedOne){
				
				lastWasTop = top;
				
				hasLoadedOne = true;
				if(top){
					AdmobAd.Instance().LoadBannerAd(AdmobAd.BannerAdType.Banner, AdmobAd.AdLayout.Top);
				}else{
					AdmobAd.Instance().LoadBannerAd(AdmobAd.BannerAdType.Banner, AdmobAd.AdLayout.Bottom);
				}
			}
			
			AdmobAd.Instance().ShowBannerAd();
			
		}
		
	}
	
	public static void hideAdvert(){
		AdmobAd.Instance().HideBannerAd();
	}
	
	public static bool willAdvertShow{
		get{
			return !Persistent.disableAds;
		}
	}
}
