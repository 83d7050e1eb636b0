// Stand-in for the PreviewLabs saved-settings script: values kept in the file PLAYERPREFS_FILE (default game.prefs), a line each: key\ttype\tvalue.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace PreviewLabs {
	public static class PlayerPrefs {
		static Dictionary<string, object> values;
		static CultureInfo inv = CultureInfo.InvariantCulture;

		/// <summary>
		/// In this stub a relative name resolves against the working directory, unlike PreviewLabs,
		/// which keeps its file under Unity's persistent data path.
		/// </summary>
		static string FileName { get { return System.Environment.GetEnvironmentVariable("PLAYERPREFS_FILE") ?? "game.prefs"; } }
		static Dictionary<string, object> Values { get { if (values == null) Load(); return values; } }

		// Re-reads the file, as a restart does.
		public static void Load() {
			values = new Dictionary<string, object>();
			if (!File.Exists(FileName)) return;
			foreach (string line in File.ReadAllLines(FileName)) {
				string[] p = line.Split(new[] { '\t' }, 3);
				if (p.Length < 3) continue;
				values[p[0]] = p[1] == "i" ? int.Parse(p[2], inv) : p[1] == "f" ? float.Parse(p[2], inv) : p[1] == "b" ? bool.Parse(p[2]) : (object)p[2];
			}
		}

		public static void Flush() {
			StringBuilder sb = new StringBuilder();
			foreach (KeyValuePair<string, object> kv in Values) {
				object v = kv.Value;
				string t = v is int ? "i" : v is float ? "f" : v is bool ? "b" : "s";
				sb.Append(kv.Key + "\t" + t + "\t" + (v is float ? ((float)v).ToString("R", inv) : System.Convert.ToString(v, inv)) + "\n");
			}
			File.WriteAllText(FileName, sb.ToString());
		}

		static T Get<T>(string key, T def) {
			object v;
			return Values.TryGetValue(key, out v) ? (T)v : def;
		}

		public static bool HasKey(string key) { return Values.ContainsKey(key); }
		public static void DeleteAll() { values = new Dictionary<string, object>(); Flush(); }
		public static int GetInt(string key, int def = 0) { return Get(key, def); }
		public static float GetFloat(string key, float def = 0f) { return Get(key, def); }
		public static bool GetBool(string key, bool def = false) { return Get(key, def); }
		public static string GetString(string key, string def = "") { return Get(key, def); }
		public static void SetInt(string key, int v) { Values[key] = v; }
		public static void SetFloat(string key, float v) { Values[key] = v; }
		public static void SetBool(string key, bool v) { Values[key] = v; }
		public static void SetString(string key, string v) { Values[key] = v; }
	}
}
