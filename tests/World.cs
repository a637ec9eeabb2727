using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts the game afresh as the start does, with what the tests share reset.</summary>
static class World
{
	public static StringWriter Log;

	public static void Boot(int saved = 0)
	{
		foreach (var g in Resources.FindObjectsOfTypeAll<GameObject>()) GameObject.DestroyImmediate(g);
		File.Delete("PlayerPrefs.txt");
		if (saved > 0) PlayerPrefs.SetInt("los", saved);
		Time.timeScale = 1;
		Time.time = 0;
		Input.acceleration = Vector3.zero;
		Screen.width = 1024;
		Screen.height = 768;
		Screen.sleepTimeout = 0;
		GUI.matrix = Matrix4x4.identity;
		AdCounter.schet = 0;
		AxisCarController.steer = AxisCarController.throtle = AxisCarController.brakes = Drivetrain.ou = 0;
		Log = new StringWriter();
		System.Console.SetOut(Log);
		Scenes.Register();
		Application.LoadLevel("boot");
	}

	/// <summary>Types the lines at the start's prompt.</summary>
	public static void Play(params string[] lines)
	{
		foreach (var line in lines) Player.Do(line);
	}

	/// <summary>Boots and plays on from the menu into level n.</summary>
	public static void StartLevel(int n, int saved = 0)
	{
		Boot(saved);
		Play("wait 3.1", "click next", "click level " + n, "wait 3.1");
	}

	/// <summary>Runs frames until the named object is loaded, before its scripts start.</summary>
	public static GameObject Until(string name)
	{
		while (GameObject.Find(name) == null) Application.RunFrame();
		return GameObject.Find(name);
	}

	public static T Get<T>(string name) { return Find(name).GetComponent<T>(); }

	public static GameObject Find(string name)
	{
		return Resources.FindObjectsOfTypeAll<GameObject>().Last(g => g.name == name);
	}

	public static int Count(string text) { return Log.ToString().Split(text).Length - 1; }
}
