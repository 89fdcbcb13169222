/*
 * Walks each screen's flow by pressing keys and button words through the host. Each test checks
 * which screens are up, the log, the LevelManager statics and PlayerPrefs. PlayerPrefs,
 * LevelManager and the ad instance are static and carry over between tests, so each test sets the
 * values it relies on.
 */
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class ScreenTests : SceneTest {
	
	[Fact]
	public void StartInitialisesAdsAndShowsIntro(){
		// The base constructor's two frames have already run Persistent.Start, which initialised
		// ads and showed the intro.
		Assert.True(AdHandler.initialised);
		Assert.Contains("interstitial loaded, hidden", log.ToString());
		Assert.False(LevelManager.playing);
		Assert.Equal("moo_intro", up);
	}
	
	[Fact]
	public void IntroReturnShowsLevelSelectAfterOnePackageCheck(){
		// An unknown word is expected to change nothing. The Return key then needs frames, while
		// the package check must log its miss only once.
		menu<Moo_Intro>().buttonPressed("nothing");
		Host.Type("Return");
		Host.Frames(2);
		Assert.Equal("moo_levelselectsimple", up);
		Assert.Single(Regex.Matches(log.ToString(), "not found us!"));
		Assert.Contains("interstitial loaded" + System.Environment.NewLine, log.ToString());
	}
	
	[Fact]
	public void IntroOnAndroidToastsBeforeTheInterstitial(){
		// The pattern requires the toast line to come before the interstitial line. Dispose puts
		// the platform back.
		Application.platform = RuntimePlatform.Android;
		Host.Type("play");
		Assert.Matches("Toast: .*\\s+AdmobAd: interstitial loaded\\s", log.ToString());
		Assert.Equal("moo_levelselectsimple", up);
	}
	
	[Fact]
	public void IntroShopShowsShop(){
		Host.Type("shop");
		Assert.Equal("moo_shop", up);
	}
	
	[Fact]
	public void TestingBuildClearsRateFlagAndGoesOn(){
		// Rebuilding the scene with testing set is expected to clear the rate flag and skip the
		// intro.
		Persistent.testing = true;
		PlayerPrefs.SetInt("shownRateScreen", 1);
		Host.BuildScene();
		Host.Frames(2);
		Assert.Equal(0, PlayerPrefs.GetInt("shownRateScreen"));
		Assert.Equal("moo_levelselectsimple", up);
	}
	
	[Fact]
	public void LevelSelectClearsLevelAndLoadsLevels(){
		LevelManager.playing = true;
		Moo_LevelSelectSimple.show();
		Assert.False(LevelManager.playing);
		Host.Type("sandbox");
		// Button words act at once, but the Return key needs the frame after the press.
		Assert.Equal(20, LevelManager.levelCache);
		Assert.Equal("moo_loading", up);
		Moo_LevelSelectSimple.show();
		Host.Type("Return");
		Host.Frames(1);
		Assert.Equal(0, LevelManager.levelCache);
		Assert.Equal("moo_loading", up);
		Moo_LevelSelectSimple.show();
		Host.Type("back");
		Assert.Equal("moo_intro", up);
	}
	
	[Fact]
	public void LoadingContinuesOnceAfterFiftyFixedSteps(){
		// numPlays accumulates across tests, so the count is compared with its value at the start.
		int plays = LevelManager.numPlays;
		LevelManager.LoadLevel(3);
		Host.Frames(50);
		// After 50 frames the load is still waiting. After 60 more, the loading screen has popped
		// down, leaving nothing up, and exactly one play has been counted.
		Assert.Equal("moo_loading", up);
		Assert.False(LevelManager.playing);
		Host.Frames(60);
		Assert.Equal("", up);
		Assert.True(LevelManager.playing);
		Assert.Equal(3, LevelManager.levelCache);
		Assert.Equal(plays + 1, LevelManager.numPlays);
	}
	
	[Fact]
	public void LevelPassedShowsRateScreenOnlyTheFirstTime(){
		// With levelMax 1 and level 3 passed, the first nextlevel raises levelMax to 3 and shows
		// the rate screen. The second, with the flag now set, loads level 4, and each nextlevel
		// adds one completed level.
		PlayerPrefs.SetInt("shownRateScreen", 0);
		PlayerPrefs.SetInt("levelMax", 1);
		int completed = PlayerPrefs.GetInt("num_levels_completed");
		LevelManager.levelCache = 3;
		Moo_LevelPassed.show();
		Host.Type("nextlevel");
		Assert.Equal(3, PlayerPrefs.GetInt("levelMax"));
		Assert.Equal("moo_ratescreen", up);
		Moo_LevelPassed.show();
		Host.Type("nextlevel");
		Assert.Equal("moo_loading", up);
		Assert.Equal(4, LevelManager.levelCache);
		Assert.Equal(completed + 2, PlayerPrefs.GetInt("num_levels_completed"));
	}
	
	[Fact]
	public void LevelPassedShopAndCallbackOpenShop(){
		Moo_LevelPassed.show();
		Host.Type("shop");
		Assert.Equal("moo_shop", up);
		// The callback is expected to open the shop with the vehicle select as the screen to
		// return to.
		menu<Moo_LevelPassed>().messageBoxCallback();
		Assert.Equal("moo_shop", up);
		Assert.Equal("moo_vselect", MooManager.self.returnTo);
	}
	
	[Fact]
	public void LastLevelPassedButtonsReachOnlyTheBase(){
		Moo_LevelPassed_Last.show();
		// This subclass is expected to ignore nextlevel, so its screen stays up.
		Host.Type("nextlevel");
		Assert.Equal("moo_levelpassed_last", up);
	}
	
	[Fact]
	public void LevelFailedRestartsTheSameLevel(){
		LevelManager.levelCache = 7;
		Moo_LevelFailed.show();
		Assert.False(ControlHandler.self.bottomControls.activeSelf);
		// The R key restarts level 7 one frame later, and the shop button leaves levelCache
		// unchanged.
		Host.Type("R");
		Host.Frames(1);
		Assert.Equal("moo_loading", up);
		Moo_LevelFailed.show();
		Host.Type("shop");
		Assert.Equal("moo_shop", up);
		Assert.Equal(7, LevelManager.levelCache);
	}
	
	[Fact]
	public void RateScreenYesOpensStoreAndNoLoadsNextLevel(){
		AdHandler.showAdvert();
		Moo_RateScreen.show();
		// Showing the rate screen is expected to hide both the HUD and the banner shown just
		// before.
		Assert.False(MooHud.self.gameObject.activeSelf);
		Assert.False(AdmobAd.Instance().bannerShowing);
		Host.Type("yes");
		Assert.Contains("OpenURL: market://details?id=" + Application.identifier, log.ToString());
		Assert.Equal("moo_levelselectsimple", up);
		PlayerPrefs.SetInt("shownRateScreen", 1);
		// levelMax stays at 9 because it is above the level just passed, while "no" still loads
		// level 4.
		PlayerPrefs.SetInt("levelMax", 9);
		LevelManager.levelCache = 3;
		Moo_RateScreen.show();
		Host.Type("no");
		Assert.Equal(4, LevelManager.levelCache);
		Assert.Equal(9, PlayerPrefs.GetInt("levelMax"));
		Assert.Equal("moo_loading", up);
	}
	
	[Fact]
	public void MessageBoxPopsDownBeforeItsCallback(){
		Moo_MessageBox box = menu<Moo_MessageBox>();
		MooManager.show("moo_messagebox");
		MooMenu.stateType during = MooMenu.stateType.state_up;
		// The callback records the box's state when it runs; state_down shows the box popped down
		// first.
		box.prepareOKBox("Title", "Body", () => during = box.state);
		Assert.Equal("Body", box.bodyMesh.text);
		Assert.True(box.btn_ok.gameObject.activeSelf);
		Assert.False(box.btn_yes.gameObject.activeSelf);
		Host.Type("ok");
		Assert.Equal(MooMenu.stateType.state_down, during);
		MooManager.show("moo_messagebox");
		box.prepareYesNoBox("Title", "Body", null, menu<Moo_VSelect>().messageBoxComplete);
		Assert.False(box.btn_ok.gameObject.activeSelf);
		Assert.True(box.btn_no.gameObject.activeSelf);
		Host.Type("yes");
		Assert.Equal("moo_vselect", up);
	}
	
	[Fact]
	public void BriefHidesHudAndShowsLevelOne(){
		Moo_Brief.show();
		// One frame runs so the brief's first Update happens before the HUD and text are checked.
		Host.Frames(1);
		Assert.False(MooHud.self.gameObject.activeSelf);
		Assert.Equal("moo_brief", up);
		Assert.Equal("Level 1", BriefReader.self.txt_level.text);
	}
}
