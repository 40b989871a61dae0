// Replacement for Easy Save 2: each key is a file of comma-separated values in the data folder.
using System;
using System.Globalization;
using System.IO;
using UnityEngine;

public static class ES2
{
	static string PathOf(string key)
	{
		return Path.Combine(Application.persistentDataPath, key + ".es2");
	}

	public static bool Exists(string key)
	{
		return File.Exists(PathOf(key));
	}

	public static T[] LoadArray<T>(string key)
	{
		return Array.ConvertAll(File.ReadAllText(PathOf(key)).Split(','), s => (T)Convert.ChangeType(s, typeof(T), CultureInfo.InvariantCulture));
	}

	public static void Save<T>(T[] array, string key)
	{
		Directory.CreateDirectory(Application.persistentDataPath);
		File.WriteAllText(PathOf(key), string.Join(",", Array.ConvertAll(array, v => Convert.ToString(v, CultureInfo.InvariantCulture))));
	}
}
