// The engine's part: loads SelectHero, then runs each typed line as a click, frames, a shot or a touch.
using System;
using UnityEngine;

public static class Program
{
	public static void Main()
	{
		Scenes.Register();
		Application.LoadLevel("SelectHero");
		Engine.Frame();
		Engine.Frame();
		Console.WriteLine(Scenes.Screen());
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0)
			{
				continue;
			}
			if (words[0] == "frames")
			{
				for (int i = int.Parse(words[1]); i > 0; i--)
				{
					Engine.Frame();
				}
			}
			else if ((words[0] == "shoot" || words[0] == "touch") && (words.Length < 2 || Scenes.Find(words[1]) == null || Application.loadedLevelName != "GamePlay"))
			{
				Console.WriteLine("Nothing to " + words[0] + " here");
			}
			else if (words[0] == "shoot")
			{
				Scenes.Shoot(words[1]);
			}
			else if (words[0] == "touch")
			{
				Scenes.Touch(words[1]);
			}
			else if (Scenes.script.GetType().GetMethod(words[0], System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic) == null)
			{
				Console.WriteLine("No button " + words[0] + " on this screen");
			}
			else
			{
				Scenes.Click(words[0], words.Length > 1 ? int.Parse(words[1]) : 0);
			}
			string level = Application.loadedLevelName;
			Engine.Frame();
			if (level != Application.loadedLevelName)
			{
				Engine.Frame();
			}
			Console.WriteLine(Scenes.Screen());
		}
		PlayerPrefs.Save();
	}
}
