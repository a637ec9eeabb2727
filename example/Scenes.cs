// What each scene holds, built in code as the Unity player would load it: only the objects the
// scripts look up or sit on, with the inspector values they need. Buttons fit a 1024x768 screen.
using UnityEngine;

public static class Scenes
{
	public static void Register()
	{
		// Each entry builds a scene's objects when LoadLevel or LoadLevelAdditiveAsync calls it by
		// name.
		Application.scenes["boot"] = Boot;
		// The Loading scene is a single empty object tagged Loading.
		Application.scenes["Loading"] = () => Make("Loading").tag = "Loading";
		Application.scenes["Menu"] = Menu;
		for (int n = 1; n <= 20; n++)
		{
			// Copied on each pass because the lambdas would otherwise all share n and build level
			// 21 after the loop.
			int level = n;
			Application.scenes[n.ToString()] = () => Level(level);
		}
	}

	static GameObject Make(string name, GameObject parent = null, bool active = true)
	{
		var g = new GameObject(name);
		// The parent is set first, so the Awake pass that SetActive starts sees the parent chain
		// that activeInHierarchy follows.
		g.transform.parent = parent == null ? null : parent.transform;
		g.SetActive(active);
		return g;
	}

	/// <summary>A 100-pixel square GUI texture with its lower left corner at screen point (x, y).</summary>
	static GameObject Button(string name, float x, float y, GameObject parent = null, bool active = true)
	{
		var g = Make(name, parent, active);
		g.AddComponent<GUITexture>().pixelInset = new Rect(x, y, 100, 100);
		return g;
	}

	static MenuControl MenuButton(string screenName, float x, float y, GameObject parent, bool active = true)
	{
		var control = Button(screenName, x, y, parent, active).AddComponent<MenuControl>();
		// Set after AddComponent, so on an active button Awake has already run without it. An
		// inactive button wakes later, with it set.
		control.screenName = screenName;
		return control;
	}

	static void Boot()
	{
		// Both objects carry both ad agents, and the tests expect them to outlive level loads.
		foreach (var name in new[] { "AdmobAdAgent", "Game Manager" })
		{
			var agent = Make(name);
			agent.AddComponent<DontDestroyOnLoad>();
			agent.AddComponent<IAS_Manager>();
			agent.AddComponent<AdMob_Manager>();
		}
		// Made before LevelProgress, so that it starts before the first load removes the boot scene.
		Make("FPS").AddComponent<FPSDisplayScript>();
		// Kept across loads and starts inactive. Its own selfWindow and LevelProgress's
		// preCloseScreen both point at it.
		var pause = Make("preClose", active: false);
		GameObject.DontDestroyOnLoad(pause);
		pause.AddComponent<preCloseWindow>().selfWindow = pause;
		pause.AddComponent<MenuControl>().screenName = "close_preclose";
		Make("LevelProgress").AddComponent<LevelProgress>().preCloseScreen = pause.transform;
	}

	static void Menu()
	{
		var view = Make("Camera");
		var titleCamera = view.AddComponent<Camera>();
		view.AddComponent<Prubl>();
		view.AddComponent<CameraCullDistance>();
		view.AddComponent<CameraAccelerate>();
		var levelCamera = Make("Level Camera").AddComponent<Camera>();
		levelCamera.enabled = false;
		var title = Make("title page");
		var page = Make("level page", active: false);
		// Clicking next swaps the title camera and page for the level ones.
		var next = MenuButton("next", 462, 334, title);
		next.camera_enable = levelCamera;
		next.camera_disable = titleCamera;
		next.screen_enable = page;
		next.screen_disable = title;
		MenuButton("moregames", 162, 134, title);
		MenuButton("rate", 462, 134, title);
		MenuButton("quit", 762, 134, title);
		// The icon is a child of the level 1 button and carries inheritMenuControl. Level 1 has no
		// locked twin.
		Make("level 1 icon", MenuButton("level 1", 62, 568, page).gameObject).AddComponent<inheritMenuControl>();
		var select = Make("level select");
		// Menu and LevelMenu get the same buttons. Each needs public fields level2..level20 and
		// nolevel2..nolevel20, or GetField gives null and SetValue throws.
		var scripts = new MonoBehaviour[] { select.AddComponent<Menu>(), select.AddComponent<LevelMenu>() };
		for (int n = 2; n <= 20; n++)
		{
			// Five buttons per row, 200 apart, with rows 150 apart going down: n=2 sits at (262,
			// 568), n=6 at (62, 418) and n=20 at (862, 118).
			float x = 62 + (n - 1) % 5 * 200, y = 568 - (n - 1) / 5 * 150;
			// The open and locked buttons share one place, and the open one starts inactive.
			var open = MenuButton("level " + n, x, y, page, active: false).gameObject;
			var locked = MenuButton("nolevel " + n, x, y, page).gameObject;
			foreach (var script in scripts)
			{
				script.GetType().GetField("level" + n).SetValue(script, open);
				script.GetType().GetField("nolevel" + n).SetValue(script, locked);
			}
		}
		var label = Make("los");
		label.AddComponent<GUIText>();
		label.AddComponent<LevelLabel>();
		var cube = Make("cube");
		cube.AddComponent<Renderer>().enabled = false;
		cube.AddComponent<render>();
		cube.AddComponent<TouchKodes>();
		Make("levelmen").AddComponent<levelmen>();
		Make("boolean").AddComponent<boolean>();
	}

	/// <summary>Steering by level: the right/left pair, tilt or the left button, in turn.</summary>
	static void Level(int n)
	{
		Make("io");
		Button("throtle", 874, 50).AddComponent<throtle>();
		Button("brakes", 724, 50).AddComponent<brakes>();
		// Levels 1, 4, 7… get the right/left pair, levels 2, 5, 8… get tilt, and levels 3, 6, 9…
		// get the left button alone.
		if (n % 3 == 1)
			Button("right", 200, 50).AddComponent<right>().left = Button("left", 50, 50).GetComponent<GUITexture>();
		else if (n % 3 == 2)
			Make("tilt").AddComponent<TiltSteering>();
		else
			Button("left", 50, 50).AddComponent<LeftButton>();
		var car = Make("car");
		car.AddComponent<AxisCarController>();
		car.AddComponent<Drivetrain>();
		car.AddComponent<parkovkaon>().size = Make("marker");
		Button("go menu", 462, 618).AddComponent<GoMenu>();
		// Inactive, so the scripts on win and fail wake only when that screen is activated.
		var win = Make("win", active: false);
		win.AddComponent<Levels>();
		MenuButton("lvl_next", 662, 334, win);
		MenuButton("lvl_restart", 462, 334, win);
		MenuButton("menu", 262, 334, win);
		var fail = Make("fail", active: false);
		fail.AddComponent<AudioSource>();
		fail.AddComponent<GameEnd>().sodn = new AudioClip { name = "fail sound" };
		MenuButton("restart", 462, 334, fail);
	}
}
