/*
 * Xunit tests that drive the vehicle showroom and nearby scene objects through the SceneTest base.
 * Each test sets static or saved state first: level progress in PlayerPrefs, the selected airplane
 * id or the cached level. It then opens the showroom with Moo_VSelect.show(), advances frames with
 * Host.Frames or sends named inputs with Host.Type, and asserts on widgets, the camera, the menu
 * on top and the captured log.
 */
using UnityEngine;
using Xunit;

public class ShowroomTests : SceneTest {
	
	/// <summary>
	/// Looks the menu up through the base class on every access.
	/// </summary>
	Moo_VSelect showroom{
		get{ return menu<Moo_VSelect>(); }
	}
	
	[Fact]
	public void ShowroomShowsChosenVehicleSpinningWithSpotlights(){
		PlayerPrefs.SetInt("levelMax", 2);
		AirportManager.selectedAirplaneId = 1;
		showroom.camerPosition.transform.localPosition = new Vector3(1, 2, 3);
		Moo_VSelect.show();
		Host.Frames(30);
		Assert.Equal("Greenstar", showroom.txt_name.text);
		Assert.True(showroom.displayPlane.skins[1].activeSelf);
		Assert.False(showroom.displayPlane.skins[0].activeSelf);
		Assert.True(showroom.btn_play.activeSelf);
		Assert.False(showroom.sub_unavailable.activeSelf);
		Assert.NotEqual(0, showroom.displayPlane.transform.localEulerAngles.y);
		Assert.Equal(new Vector3(1, 2, 3), CameraFollow2D.self.transform.localPosition);
		// The spotlights are pinned to frame counts: at 30 frames light 3 is on and light 1 is
		// still off, and one frame later light 1 is on with three spotlight log entries.
		Assert.True(showroom.extraLight3.activeSelf);
		Assert.False(showroom.extraLight1.activeSelf);
		Host.Frames(1);
		Assert.True(showroom.extraLight1.activeSelf);
		Assert.Equal(3, System.Text.RegularExpressions.Regex.Matches(log.ToString(), "playing spotlight").Count);
	}
	
	[Fact]
	public void ShowroomWrapsBothWaysAndLocksAboveLevelMax(){
		PlayerPrefs.SetInt("levelMax", 8);
		AirportManager.selectedAirplaneId = 0;
		Moo_VSelect.show();
		// From id 0, "prev" wraps to id 5, which is above levelMax 8, so both play buttons hide
		// and the unlock text names level 19.
		Host.Type("prev");
		Assert.Equal("Elf Air", showroom.txt_name.text);
		Assert.Equal(5, AirportManager.selectedAirplaneId);
		Assert.True(showroom.txt_hohoho.activeSelf);
		Assert.False(showroom.btn_play.activeSelf);
		Assert.False(showroom.btn_debug_play.activeSelf);
		Assert.Equal("Unlocked after level " + TT.red("19"), showroom.txt_unavailable.text);
		// "next" wraps forward to the first vehicle; three more reach Air Euro, which can be
		// played, and the vehicle after it is locked again.
		Host.Type("next");
		Assert.Equal("FlyLite", showroom.txt_name.text);
		Host.Type("next");
		Host.Type("next");
		Host.Type("next");
		Assert.Equal("Air Euro", showroom.txt_name.text);
		Assert.True(showroom.btn_play.activeSelf);
		Host.Type("next");
		Assert.False(showroom.btn_play.activeSelf);
	}
	
	[Fact]
	public void ShowroomPlayLoadsCachedLevelAndLeavingRestoresTheScene(){
		LevelManager.levelCache = 6;
		AirportManager.selectedAirplaneId = 0;
		Moo_VSelect.show();
		// At 31 frames light 1 is already on, so the next asserts show that opening the shop turns
		// it off and stops the spin.
		Host.Frames(31);
		Host.Type("shop");
		Assert.Equal("moo_shop", up);
		Assert.Equal("moo_vselect", MooManager.self.returnTo);
		Assert.True(showroom.flare.activeSelf);
		Assert.False(showroom.extraLight1.activeSelf);
		Assert.False(showroom.hangar.activeSelf);
		Assert.True(CameraFollow2D.self.menumode);
		Host.Frames(1);
		float angle = showroom.displayPlane.transform.localEulerAngles.y;
		Host.Frames(5);
		Assert.Equal(angle, showroom.displayPlane.transform.localEulerAngles.y);
		Moo_VSelect.show();
		Host.Type("Return");
		Host.Frames(1);
		Assert.Equal("moo_loading", up);
		Assert.Equal(6, LevelManager.levelCache);
		Moo_VSelect.show();
		Host.Type("back");
		Assert.Equal("moo_levelselectsimple", up);
	}
	
	[Fact]
	public void AttitudeMeterFollowsPitchWhilePlaying(){
		Material meter = Object.FindObjectsOfType<AttitudeMeter>()[0].m_myMaterial;
		Motorcycle_Controller.self.transform.localEulerAngles = new Vector3(0, 0, 315);
		// At a roll of 315 the meter offset is 0.65; once playing is false, turning the bike
		// leaves it unchanged.
		LevelManager.playing = true;
		Host.Frames(1);
		Assert.Equal(0.65f, meter.mainTextureOffset.y, 4);
		LevelManager.playing = false;
		Motorcycle_Controller.self.transform.localEulerAngles = new Vector3(0, 0, 90);
		Host.Frames(1);
		Assert.Equal(0.65f, meter.mainTextureOffset.y, 4);
	}
	
	[Fact]
	public void AirportManagerKeepsTheFirstInstance(){
		AirportManager first = Object.FindObjectsOfType<AirportManager>()[0];
		Assert.Same(first, AirportManager.self);
		// A later AirportManager must not replace self, and the log must record the duplicate.
		new GameObject().AddComponent<AirportManager>();
		Host.Frames(1);
		Assert.Same(first, AirportManager.self);
		Assert.Contains("Duplicate instance", log.ToString());
	}
}
