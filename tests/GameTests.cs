/*
 * Tests the game played frame by frame through the helpers of World. Each test starts the game
 * with Boot or StartLevel, drives it with lines in the form Player.Do reads, such as "wait 3.1" or
 * "click next", and checks objects, static fields, saved prefs and counted log lines. At 60 frames
 * a second, "wait 3.1" runs 186 frames and "wait 0.02" runs one. Button coordinates in touch lines
 * fall inside the 100-pixel squares that Scenes places.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;
using static World;

public class GameTests
{
	[Fact]
	public void Boot_WaitsForTheInterstitialThenShowsTheMenu()
	{
		Boot();
		// 2.9 s (174 frames) keeps the Loading scene up, and 0.2 s more (12 frames) sees it gone.
		Play("wait 2.9");
		Assert.NotNull(GameObject.Find("Loading"));
		Assert.Null(GameObject.Find("level select"));
		Play("wait 0.2");
		Assert.Null(GameObject.Find("Loading"));
		Assert.Equal(1, LevelProgress.los);
		Assert.False(Find("level 2").activeSelf);
		Assert.Equal(SleepTimeout.NeverSleep, Screen.sleepTimeout);
		Assert.Equal(1, Count("Warning: Banner ID has not been set!"));

		// A Loadmono added to the running menu brings the Loading scene back within one frame, and
		// it is gone again 3.1 s later.
		new GameObject("loader").AddComponent<Loadmono>();
		Play("wait 0.02");
		Assert.NotNull(GameObject.Find("Loading"));
		Play("wait 3.1");
		Assert.Null(GameObject.Find("Loading"));
		Assert.NotNull(GameObject.Find("level select"));
	}

	[Theory, InlineData(typeof(Menu)), InlineData(typeof(LevelMenu))]
	public void LevelSelect_ShowsLevelsUpToSavedProgress(Type script)
	{
		Boot(5);
		// Only the script under test stays enabled, since Scenes gives Menu and LevelMenu the same
		// buttons.
		foreach (var c in Until("level select").GetComponents<MonoBehaviour>()) c.enabled = c.GetType() == script;
		Play("wait 0.02");
		for (int n = 2; n <= 20; n++)
		{
			// With saved progress 5, levels 2 to 5 show their open button and levels 6 to 20 their
			// locked one.
			Assert.Equal(n <= 5, Find("level " + n).activeSelf);
			Assert.Equal(n > 5, Find("nolevel " + n).activeSelf);
		}
		Assert.Equal("los 5", Get<GUIText>("los").text);
		LevelProgress.los = 20;
		Play("wait 0.02");
		// Range(2, 19) covers levels 2 to 20.
		Assert.True(Enumerable.Range(2, 19).All(n => Find("level " + n).activeSelf && !Find("nolevel " + n).activeSelf));
	}

	[Fact]
	public void MenuButtons_LevelButtonLoadsItsLevel()
	{
		Boot();
		Play("wait 3.1", "click next");
		var button = Get<GUITexture>("level 1");
		Play("click level 1 icon");
		Assert.Equal(Color.green, button.color);
		Assert.Equal("1", LevelProgress.Instance.curLevel);
		Assert.Equal(1, Count("AdMob_Manager.showInterstitial(False)"));
		Assert.Equal(2, Count("IAS_Manager.ResetMainBanners()"));
		Play("wait 3.1");
		Assert.NotNull(GameObject.Find("io"));

		// A double tap asks twice before the first load ends; the level loads once.
		LevelProgress.Instance.loadLevel("2");
		LevelProgress.Instance.loadLevel("2");
		Play("wait 3.1");
		Assert.Single(Resources.FindObjectsOfTypeAll<GameObject>(), g => g.name == "io");
	}

	[Fact]
	public void MenuButtons_StoreLinksQuitAndUnknownNamesReport()
	{
		Boot();
		Play("wait 3.1");
		IAS_Manager.Instance.BundleID = "bundle";
		Play("click moregames", "click rate", "click quit", "click next", "click nolevel 2");
		Assert.Equal(1, Count("OpenURL https://store.example/apps/developer?id=Sample+Studio"));
		Assert.Equal(1, Count("OpenURL https://store.example/apps/details?id=com.example.helicopterbuild" + Environment.NewLine));
		Assert.Equal(1, Count("Application.Quit"));
		Assert.Equal(1, Count("Unknown menu control option!"));
	}

	[Fact]
	public void MenuButtons_NextSwapsCamerasAndPages()
	{
		Boot();
		Play("wait 3.1", "click next");
		Assert.False(Get<Camera>("Camera").enabled);
		Assert.True(Get<Camera>("Level Camera").enabled);
		Assert.True(Find("level page").activeSelf);
		Assert.False(Find("title page").activeSelf);
	}

	[Fact]
	public void MenuButtons_NextLevelAfterANonNumberThrows()
	{
		StartLevel(1);
		Play("open win", "wait 0.02");
		LevelProgress.Instance.curLevel = "Menu";
		// curLevel is read as a number to find the next level, so "Menu" ends in FormatException.
		Assert.Throws<FormatException>(() => Play("click lvl_next"));
	}

	[Fact]
	public void LevelComplete_RaisesAndSavesProgressAndFreezesTime()
	{
		StartLevel(1);
		Play("open win", "wait 0.02");
		// Winning level 1 raises saved progress from 1 to 2.
		Assert.Equal(2, PlayerPrefs.GetInt("los"));
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(2, Count("AdMob_Manager.showInterstitial(False)"));
		Assert.Equal(3, Count("IAS_Manager.ResetMainBanners()"));
		Play("click lvl_next", "wait 3.1");
		// lvl_next goes from level 1 to level 2, and since 2 % 3 == 2 that level builds the tilt
		// object.
		Assert.NotNull(GameObject.Find("tilt"));
		Play("open win", "wait 0.02", "click menu", "wait 3.1");
		Assert.True(Find("level 3").activeSelf);
	}

	[Fact]
	public void LevelComplete_OnlyTheHighestUnlockedLevelRaisesProgress()
	{
		// With progress 3, winning level 2 gives no raise. Winning level 3 then raises it to 4,
		// and winning 3 again keeps it at 4.
		StartLevel(2, saved: 3);
		Play("open win", "wait 0.02");
		Assert.Equal(3, LevelProgress.los);
		Play("click lvl_next", "wait 3.1", "open win", "wait 0.02");
		Assert.Equal(4, PlayerPrefs.GetInt("los"));
		Play("click lvl_restart", "wait 3.1", "open win", "wait 0.02");
		Assert.Equal(4, LevelProgress.los);
	}

	[Fact]
	public void LevelFailed_FreezesTimeAndPlaysItsClip()
	{
		StartLevel(1);
		Play("open fail", "wait 0.02");
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(1, Count("PlayOneShot fail sound"));
		Assert.Equal(1, AdCounter.schet);
		Assert.Equal(3, Count("IAS_Manager.ResetMainBanners()"));
	}

	[Fact]
	public void LevelFailed_AdEveryThirdCallAndPendingEveryNthFail()
	{
		StartLevel(1);
		LevelProgress.Instance.adPopFailsAmount = 2;
		// With adPopFailsAmount 2, fails 2, 4 and 6 leave an interstitial pending, and an ad shows
		// on fails 3 and 6.
		for (int fail = 1; fail <= 6; fail++)
		{
			// Cleared each round, so the assert sees only this fail.
			LevelProgress.Instance.interstitialPending = false;
			int ads = Count("showInterstitial");
			Play("open fail", "wait 0.02");
			Assert.Equal(fail % 3 == 0, Count("showInterstitial") > ads);
			Assert.Equal(fail % 2 == 0, LevelProgress.Instance.interstitialPending);
			Play("click restart", "wait 3.1");
		}
	}

	/// <summary>
	/// FindObjectsOfTypeAll includes inactive objects, so a closed dialog is found but not counted.
	/// </summary>
	static int Dialogs() { return Resources.FindObjectsOfTypeAll<GameObject>().Count(g => g.name == "preClose" && g.activeSelf); }

	[Fact]
	public void BackKey_OpensThePauseDialogThatItsButtonCloses()
	{
		Boot();
		Play("wait 3.1", "key Escape");
		Assert.Equal(1, Dialogs());
		Assert.Equal(0.0001f, Time.timeScale);
		Play("click preClose");
		Assert.Equal(0, Dialogs());
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void BackKey_SecondPressClosesAndOnlyThenCanReopen()
	{
		Boot();
		Play("wait 3.1", "key Escape", "key Escape");
		Assert.Equal(0, Dialogs());
		Assert.Equal(1, Time.timeScale);
		Play("key Escape");
		Assert.Equal(1, Dialogs());
	}

	[Fact]
	public void TouchDriving_PedalsAndTheRightLeftPair()
	{
		StartLevel(1);
		// The points fall inside the buttons that Scenes.Level places: (900, 60) is throtle, (750,
		// 60) brakes, (210, 60) right and (60, 60) left.
		Play("touch 900 60 2");
		Assert.Equal((1f, 0f), (AxisCarController.throtle, AxisCarController.brakes));
		Play("touch 750 60 1");
		Assert.Equal((0f, 1f), (AxisCarController.throtle, AxisCarController.brakes));
		Play("touch 210 60 1");
		Assert.Equal(15f, AxisCarController.steer);
		Assert.Equal(Color.white, Get<GUITexture>("right").color);
		Play("touch 60 60 1");
		Assert.Equal(-15f, AxisCarController.steer);
		Assert.Equal(Color.white, Get<GUITexture>("left").color);
		Play("wait 0.02");
		// One frame with no touch sets all three back to 0.
		Assert.Equal((0f, 0f, 0f), (AxisCarController.steer, AxisCarController.throtle, AxisCarController.brakes));
		Assert.Equal(Color.grey, Get<GUITexture>("left").color);
	}

	[Fact]
	public void TouchDriving_TiltAndTheLeftButtonSteer()
	{
		StartLevel(2, saved: 3);
		// A tilt x of 0.6 steers 0.3. (470, 630) hits go menu, and level 3 then steers by the left
		// button alone.
		Play("tilt 0.6 0 0", "wait 0.02");
		Assert.Equal(0.3f, AxisCarController.steer);
		Play("touch 470 630 1", "wait 3.1", "click next", "click level 3", "wait 3.1", "touch 60 60 1");
		Assert.Equal(-1.5f, AxisCarController.steer);
		Assert.Equal(Color.green, Get<GUITexture>("left").color);
	}

	[Theory, InlineData(1), InlineData(2), InlineData(3)]
	public void TouchDriving_ControlsDoNothingWhileIoIsOffGround(int level)
	{
		StartLevel(level, saved: 3);
		// Raising io to y = 1 puts it off the ground, and every control line below must leave the
		// values set here.
		GameObject.Find("io").transform.position = new Vector3(0, 1, 0);
		AxisCarController.steer = 7;
		AxisCarController.brakes = 1;
		Play("tilt 1 0 0", "touch 900 60 1", "touch 750 60 1", "touch 210 60 1", "touch 60 60 1");
		Assert.Equal((7f, 0f, 1f), (AxisCarController.steer, AxisCarController.throtle, AxisCarController.brakes));
	}

	[Fact]
	public void GoMenu_TouchOnItsTextureLoadsTheMenu()
	{
		StartLevel(1);
		Play("touch 470 630 1");
		Assert.Equal("Menu", LevelProgress.Instance.curLevel);
		Play("wait 3.1");
		Assert.NotNull(GameObject.Find("level select"));
	}

	[Fact]
	public void ParkingMarker_ShowsOnlyWhileOuIsZero()
	{
		StartLevel(1);
		Drivetrain.ou = 1;
		Play("wait 0.02");
		Assert.False(Find("marker").activeSelf);
		Drivetrain.ou = 0;
		Play("wait 0.02");
		Assert.True(Find("marker").activeSelf);
	}

	[Fact]
	public void Tilt_TurnsTheCameraAndMovesTheCube()
	{
		Boot();
		// wait 0.05 runs 3 frames, and the camera turn matches 3 × (0.3, -0.4).
		Play("wait 3.1", "tilt 0.3 0.4 0", "wait 0.05");
		var turn = Get<Transform>("Camera").rotation;
		Assert.Equal((0.9f, -1.2f), (turn.x, turn.y), (a, b) => Math.Abs(a.Item1 - b.Item1) + Math.Abs(a.Item2 - b.Item2) < 1e-4);
		var moved = Get<Transform>("cube").position;
		Assert.Equal(-0.2f, moved.x, 4);
		Assert.Equal(0.15f, moved.z, 4);
	}

	[Fact]
	public void Tilt_MoveIsClampedToUnitLength()
	{
		Boot();
		// (3, 4) has length 5, so after the clamp it acts as (0.6, 0.8) for the single frame.
		Play("wait 3.1", "tilt 3 4 0", "wait 0.02");
		var moved = Get<Transform>("cube").position;
		Assert.Equal(-0.8f / 6, moved.x, 4);
		Assert.Equal(0.6f / 6, moved.z, 4);
	}

	[Fact]
	public void CameraSetUp_CullDistancesOrthographicSizeAndRenderer()
	{
		Boot();
		Play("wait 3.1");
		Assert.Equal(new float[32], Get<Camera>("Camera").layerCullDistances);
		Assert.Equal(3.84f, Get<Camera>("Camera").orthographicSize, 4);
		Assert.True(Get<Renderer>("cube").enabled);
	}

	[Fact]
	public void Hud_FpsCountsTheFramesOfEachSecond()
	{
		Boot();
		Play("wait 2.5");
		// wait 2.5 runs 150 frames.
		Assert.Equal(61, Get<FPSDisplayScript>("FPS").lastFPS);
	}

	[Fact]
	public void Hud_SKalesScalesAndCentresFor1024x768ThenRestores()
	{
		Boot();
		Screen.width = 1920;
		Screen.height = 1080;
		var before = GUI.matrix;
		SKales.BeginGUI();
		// Height bounds the scale: 1080 / 768 = 1.40625, so the width is 1024 × 1.40625 = 1440,
		// centred by (1920 − 1440) / 2 = 240.
		Assert.Equal((1.40625f, 1.40625f, 240f, 0f), (GUI.matrix[0, 0], GUI.matrix[1, 1], GUI.matrix[0, 3], GUI.matrix[1, 3]));
		SKales.EndGUI();
		// Matrix4x4 equality compares its array by reference, so this asserts the very matrix held
		// before.
		Assert.Equal(before, GUI.matrix);
	}

	[Fact]
	public void Hud_SKalesOnANarrowScreenAndEndWithoutBegin()
	{
		Boot();
		Screen.width = 768;
		Screen.height = 1024;
		SKales.BeginGUI();
		// Width bounds the scale: 768 / 1024 = 0.75, so the height is 768 × 0.75 = 576, centred by
		// (1024 − 576) / 2 = 224.
		Assert.Equal((0.75f, 0.75f, 0f, 224f), (GUI.matrix[0, 0], GUI.matrix[1, 1], GUI.matrix[0, 3], GUI.matrix[1, 3]));
		SKales.EndGUI();
		Assert.Throws<ArgumentOutOfRangeException>(SKales.EndGUI);
	}

	[Fact]
	public void Levelmen_ResetsBannersUnlessReloadIASIsOff()
	{
		Boot();
		Until("levelmen");
		Play("wait 0.02");
		Assert.Equal(1, Count("ResetMainBanners"));
		// With reloadIAS off on the new menu's levelmen, the count stays at 1.
		LevelProgress.Instance.loadLevel("Menu");
		Until("levelmen").GetComponent<levelmen>().reloadIAS = false;
		Play("wait 0.02");
		Assert.Equal(1, Count("ResetMainBanners"));
	}

	[Fact]
	public void KeepingObjects_AgentsOutliveLoadsAndBooleanResets()
	{
		Boot();
		// Set during boot, and after the load to the menu it reads 0 again.
		boolean.Value = 5;
		Play("wait 3.1");
		Assert.Equal(0, boolean.Value);
		Play("click next", "click level 1", "wait 3.1");
		Assert.NotNull(GameObject.Find("AdmobAdAgent"));
		Assert.NotNull(GameObject.Find("Game Manager"));
	}
}
