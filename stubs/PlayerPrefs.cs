// Stand-in for the Unity engine (UnityEngine), which cannot run here: only what src/ and the host use.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	// Saved in one file outside the checkout, one key a line: name, "s" or "i", value.
	public static class PlayerPrefs
	{
		private static readonly string file = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "PlayerPrefs.txt");
		private static readonly Dictionary<string, object> keys = Load();

		private static Dictionary<string, object> Load()
		{
			Dictionary<string, object> loaded = new Dictionary<string, object>();
			if (File.Exists(file))
				foreach (string[] line in File.ReadAllLines(file).Select(l => l.Split('\t', 3)))
					loaded[line[0]] = line[1] == "i" ? int.Parse(line[2]) : line[2];
			return loaded;
		}

		public static string GetString(string key)
		{
			return keys.GetValueOrDefault(key) as string ?? "";
		}

		public static void SetString(string key, string value)
		{
			keys[key] = value;
		}

		public static int GetInt(string key)
		{
			return keys.GetValueOrDefault(key) as int? ?? 0;
		}

		public static void SetInt(string key, int value)
		{
			keys[key] = value;
		}

		public static void Save()
		{
			Directory.CreateDirectory(Path.GetDirectoryName(file));
			File.WriteAllLines(file, keys.Select(k => k.Key + "\t" + (k.Value is int ? "i" : "s") + "\t" + k.Value));
		}
	}
}
