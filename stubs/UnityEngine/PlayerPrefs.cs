// Stand-in for Unity's engine: saved preferences, kept in memory and, when the host names one, in a file.
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		internal static string FilePath;
		public static SortedDictionary<string, object> values = new SortedDictionary<string, object>();

		static T Get<T>(string key, T defaultValue)
		{
			object value;
			return values.TryGetValue(key, out value) && value is T ? (T)value : defaultValue;
		}

		public static int GetInt(string key, int defaultValue) { return Get(key, defaultValue); }
		public static float GetFloat(string key, float defaultValue) { return Get(key, defaultValue); }
		public static void SetInt(string key, int value) { values[key] = value; }
		public static void SetFloat(string key, float value) { values[key] = value; }
		/// <summary>Writes the preferences to FilePath, when the host named one.</summary>
		public static void Save()
		{
			if (FilePath == null) {
				return;
			}
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, object> pair in values) {
				string type = pair.Value is int ? "int" : pair.Value is float ? "float" : "string";
				lines.Add(type + "\t" + pair.Key + "\t" + string.Format(CultureInfo.InvariantCulture, "{0}", pair.Value));
			}
			File.WriteAllLines(FilePath, lines);
		}

		/// <summary>Reads the preferences from a file written by Save (stand-in only).</summary>
		public static void Load(string path)
		{
			FilePath = path;
			values.Clear();
			if (!File.Exists(path)) {
				return;
			}
			foreach (string line in File.ReadAllLines(path)) {
				string[] parts = line.Split('\t');
				if (parts.Length < 3) {
					continue;
				}
				if (parts[0] == "int") {
					values[parts[1]] = int.Parse(parts[2], CultureInfo.InvariantCulture);
				} else if (parts[0] == "float") {
					values[parts[1]] = float.Parse(parts[2], CultureInfo.InvariantCulture);
				} else {
					values[parts[1]] = parts[2];
				}
			}
		}
	}
}
