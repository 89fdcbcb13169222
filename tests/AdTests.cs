/*
 * Drives the back screen and the banner through the host. Keys and button words go in through
 * Host.Type and frames through Host.Frames, and results are read from the captured log, the advert
 * buttons' links and the single shared AdmobAd instance.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class AdTests : SceneTest {
	
	Moo_BackScreen back{
		get{ return menu<Moo_BackScreen>(); }
	}
	
	string[] links{
		get{ return new[]{ back.btn1, back.btn2, back.btn3 }.Select(b => b.currentURL).ToArray(); }
	}
	
	[Fact]
	public void BackScreenFillsThreeAdvertsAndReturnsOrQuits(){
		// A key is down only in the frame after the press, so frames must run before the back
		// screen is up.
		Host.Type("Escape");
		Host.Frames(5);
		Assert.Equal("moo_backscreen", up);
		Assert.Equal(3, links.Distinct().Count(link => link.StartsWith("https://")));
		// Sending the message as the engine would opens the second link, which only goes to the
		// log.
		back.btn2.gameObject.SendMessage("OnMouseUpAsButton");
		Assert.Contains("OpenURL: " + links[1], log.ToString());
		Host.Type("no");
		Assert.Equal("moo_intro", up);
		Assert.Contains("GoogleAnalytics: User returned", log.ToString());
		// The handler is removed again because Application.quitting is static and would outlive
		// this test.
		bool quit = false;
		System.Action onQuit = () => quit = true;
		Application.quitting += onQuit;
		Host.Type("Escape");
		Host.Frames(1);
		Host.Type("yes");
		Application.quitting -= onQuit;
		Assert.True(quit);
		Assert.Contains("exited from back screen. Gameplays: " + LevelManager.numPlays, log.ToString());
	}
	
	[Fact]
	public void BackScreenRetriesAnEmptySlotWithoutRepeatingAdverts(){
		List<IASAdvert> all = BackScreenConnect.adverts;
		// With only two adverts, the three slots can't all get distinct adverts, so a slot is
		// expected to stay empty until a third exists. The list is static, hence the restore in
		// finally.
		BackScreenConnect.adverts = all.Take(2).ToList();
		try{
			Moo_LevelSelectSimple.show();
			Host.Type("Escape");
			Host.Frames(10);
			Assert.Null(back.btn1.texture);
			BackScreenConnect.adverts = all.Take(3).ToList();
			Host.Frames(1);
			// Slots are filled at random, so the links are compared as sorted sets.
			Assert.Equal(all.Take(3).Select(a => a.link).OrderBy(l => l), links.OrderBy(l => l));
		}finally{
			BackScreenConnect.adverts = all;
		}
	}
	
	[Fact]
	public void BannerLoadsOnlyWhenItsSideChanges(){
		AdHandler.showAdvert(false);
		AdHandler.showAdvert(true);
		// The log is cleared here so that only the repeated same-side call is checked for a
		// reload.
		log.GetStringBuilder().Clear();
		AdHandler.showAdvert(true);
		Assert.DoesNotContain("loaded at", log.ToString());
		Assert.True(AdmobAd.Instance().bannerShowing);
		AdHandler.showAdvert(false);
		Assert.Contains("Banner loaded at the Bottom", log.ToString());
		AdHandler.hideAdvert();
		Assert.False(AdmobAd.Instance().bannerShowing);
		AdHandler.showInterstitial();
		Assert.EndsWith("interstitial loaded" + System.Environment.NewLine, log.ToString());
	}
	
	[Fact]
	public void NoBannerWhenAdsAreDisabled(){
		Persistent.disableAds = true;
		AdHandler.showAdvert(false);
		Assert.False(AdmobAd.Instance().bannerShowing);
	}
}
