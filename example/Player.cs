// Turns a typed line into the player's input and runs the frames it takes.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Player
{
	public static void Do(string line)
	{
		// Splits the line into the command word and the rest, so spaces stay inside a name: "click
		// level 1 icon" gives "click" and "level 1 icon". An empty line falls to the usage
		// message.
		var words = line.Trim().Split(' ', 2);
		string name = words.Length > 1 ? words[1] : "";
		switch (words[0])
		{
			// Only an object active in the hierarchy can be clicked. Every component on it gets
			// OnMouseUp, and no frame runs.
			case "click":
				(GameObject.Find(name) ?? throw new ArgumentException("no active object " + name)).SendMessage("OnMouseUp");
				break;
			case "touch":
				var touch = Numbers(name);
				// Holds one point for N frames. N=3 gives Began, Stationary, Ended; N=2 gives
				// Began, Ended; N=1 gives a lone Began and no Ended.
				for (int i = 0; i < touch[2]; i++)
				{
					var phase = i == 0 ? TouchPhase.Began : i == touch[2] - 1 ? TouchPhase.Ended : TouchPhase.Stationary;
					Input.touches = new[] { new Touch { position = new Vector2(touch[0], touch[1]), phase = phase } };
					Application.RunFrame();
				}
				Input.touches = new Touch[0];
				break;
			case "tilt":
				var tilt = Numbers(name);
				Input.acceleration = new Vector3(tilt[0], tilt[1], tilt[2]);
				break;
			case "key":
				// The key is seen for this one frame, since RunFrame clears keysDown when it ends.
				Input.keysDown.Add(Enum.Parse<KeyCode>(name));
				Application.RunFrame();
				break;
			case "wait":
				// S seconds at 60 frames each, rounded: wait 3.1 runs 186 frames and wait 0.02
				// runs 1.
				for (int i = 0; i < Math.Round(Numbers(name)[0] * 60); i++) Application.RunFrame();
				break;
			case "open":
				Any(name).SetActive(true);
				break;
			case "print":
				Print(Any(name));
				break;
			default:
				Console.WriteLine("Lines: click NAME, touch X Y N, tilt X Y Z, key Escape, wait S, open NAME, print NAME");
				break;
		}
	}

	static float[] Numbers(string text)
	{
		// Invariant culture makes "0.6" parse the same everywhere. An empty text gives an empty
		// array, so the callers that index it throw.
		return text.Split(' ', StringSplitOptions.RemoveEmptyEntries).Select(s => float.Parse(s, CultureInfo.InvariantCulture)).ToArray();
	}

	/// <summary>The active object of that name, else any, inactive ones and prefabs too.</summary>
	static GameObject Any(string name)
	{
		return GameObject.Find(name) ?? Resources.FindObjectsOfTypeAll<GameObject>().FirstOrDefault(g => g.name == name)
			?? throw new ArgumentException("no object " + name);
	}

	static void Print(GameObject g)
	{
		Console.WriteLine(g.name + ": active " + g.activeSelf + ", position " + g.transform.position + ", rotation " + g.transform.rotation);
		foreach (var c in g.GetComponents<Component>().Where(c => !(c is Transform)))
		{
			// Takes public fields, reading static ones with a null target. References to other
			// objects are left out, and arrays are joined by spaces.
			var values = c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static)
				.Select(f => (f.Name, value: f.GetValue(f.IsStatic ? null : c)))
				.Where(f => f.value is string || f.value is ValueType || f.value is Array)
				.Select(f => f.Name + " " + (f.value is Array a ? string.Join(" ", a.Cast<object>()) : f.value));
			Console.WriteLine("  " + c.GetType().Name + ": " + string.Join(", ", values));
		}
	}
}
