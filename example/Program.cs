// The engine's part: loads SelectHero, then runs each typed line as a click, frames, a shot or a touch.
using System;
using System.Reflection;
using UnityEngine;

public static class Program
{
	public static void Main()
	{
		Scenes.Register();
		Application.LoadLevel("SelectHero");
		// The first frame only builds the asked-for scene at its end; the second runs the new
		// scripts' Start and Update before the screen is printed.
		Engine.Frame();
		Engine.Frame();
		Console.WriteLine(Scenes.Screen());
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			int number = 0;
			if (words.Length == 0)
			{
				continue;
			}
			if (words[0] == "shoot" || words[0] == "touch")
			{
				if (words.Length < 2 || Scenes.Find(words[1]) == null || Application.loadedLevelName != "GamePlay")
				{
					Console.WriteLine("Nothing to " + words[0] + " here");
				}
				else if (words[0] == "shoot")
				{
					Scenes.Shoot(words[1]);
				}
				else
				{
					Scenes.Touch(words[1]);
				}
			}
			else if (words.Length > 1 && !int.TryParse(words[1], out number))
			{
				Console.WriteLine(words[1] + " is not a number");
			}
			else if (words[0] == "frames")
			{
				for (int i = 0; i < number; i++)
				{
					Engine.Frame();
				}
			}
			else if (Scenes.script.GetType().GetMethod(words[0], BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic) == null)
			{
				Console.WriteLine("No button " + words[0] + " on this screen");
			}
			else
			{
				Scenes.Click(words[0], number);
			}
			string level = Application.loadedLevelName;
			// Every command is followed by one frame, and a second when that frame loaded a level,
			// so "frames 3" runs four frames, or five if a level loads.
			Engine.Frame();
			if (level != Application.loadedLevelName)
			{
				Engine.Frame();
			}
			Console.WriteLine(Scenes.Screen());
		}
		// Preferences set since the last save are written to disk when input ends.
		PlayerPrefs.Save();
	}
}
