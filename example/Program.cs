// The start: builds the scenes, loads the boot scene and turns each typed line into the player's input.
using System;
using System.Globalization;
using UnityEngine;

CultureInfo.DefaultThreadCurrentCulture = CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
Scenes.Register();
Application.LoadLevel("boot");
string line;
while ((line = Console.ReadLine()) != null)
{
	try
	{
		Player.Do(line);
	}
	catch (Exception e)
	{
		Console.WriteLine(e.GetType().Name + ": " + e.Message);
	}
}
