// Stand-in for the Unity engine: time, logging, language, saved preferences, resources, attributes.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace UnityEngine
{
	public static class Time
	{
		internal static float frameDelta;
		internal static double elapsed;
		internal static int frames;
		static float _scale = 1f;

		// Inside FixedUpdate and the physics step this is fixedDeltaTime, as in Unity.
		public static float deltaTime { get { return Engine.inFixedStep ? fixedDeltaTime : frameDelta; } }
		/// <summary>
		/// Fixed at 0.02 with no setter, unlike Unity, where fixedDeltaTime can be set and 0.02 is
		/// only its default.
		/// </summary>
		public static float fixedDeltaTime { get { return 0.02f; } }
		public static float time { get { return (float)elapsed; } }
		public static int frameCount { get { return frames; } }

		public static float timeScale
		{
			get { return _scale; }
			set { _scale = value < 0f ? 0f : value; }
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Engine.Log(message == null ? "Null" : message.ToString());
		}
	}

	public enum SystemLanguage
	{
		English = 10,
		Japanese = 22
	}

	public static class Application
	{
		// From LC_ALL, else LANG: "ja..." is Japanese, anything else English.
		public static SystemLanguage systemLanguage
		{
			// Read from environment variables and only ever English or Japanese, unlike Unity,
			// which asks the operating system and can report many other languages.
			get
			{
				string lang = Environment.GetEnvironmentVariable("LC_ALL");
				if (string.IsNullOrEmpty(lang)) lang = Environment.GetEnvironmentVariable("LANG");
				if (lang != null && lang.StartsWith("ja", StringComparison.Ordinal)) return SystemLanguage.Japanese;
				return SystemLanguage.English;
			}
		}
	}

	// Kept in a text file (SUV_PREFS, default PlayerPrefs.txt): one "I|S <tab> key <tab> value" a line.
	public static class PlayerPrefs
	{
		static Dictionary<string, object> _values = new Dictionary<string, object>();

		public static void SetInt(string key, int value)
		{
			_values[key] = value;
			// Each set rewrites the whole file at once, unlike Unity, which keeps changes in
			// memory until Save is called or the application quits.
			Save();
		}

		public static int GetInt(string key)
		{
			return GetInt(key, 0);
		}

		public static int GetInt(string key, int defaultValue)
		{
			object v;
			if (_values.TryGetValue(key, out v) && v is int) return (int)v;
			return defaultValue;
		}

		public static void SetString(string key, string value)
		{
			_values[key] = value == null ? "" : value;
			Save();
		}

		public static string GetString(string key)
		{
			return GetString(key, "");
		}

		public static string GetString(string key, string defaultValue)
		{
			object v;
			if (_values.TryGetValue(key, out v) && v is string) return (string)v;
			return defaultValue;
		}

		public static bool HasKey(string key)
		{
			return _values.ContainsKey(key);
		}

		public static void DeleteAll()
		{
			_values.Clear();
			Save();
		}

		public static void Save()
		{
			List<string> keys = new List<string>(_values.Keys);
			keys.Sort(StringComparer.Ordinal);
			StringBuilder sb = new StringBuilder();
			foreach (string key in keys)
			{
				object v = _values[key];
				sb.Append(v is int ? "I" : "S").Append('\t').Append(Escape(key)).Append('\t').Append(Escape(v.ToString())).Append('\n');
			}
			File.WriteAllText(FilePath(), sb.ToString());
		}

		internal static void Load()
		{
			_values.Clear();
			string path = FilePath();
			if (!File.Exists(path)) return;
			foreach (string line in File.ReadAllLines(path))
			{
				string[] f = line.Split('\t');
				if (f.Length != 3) continue;
				string key = Unescape(f[1]), value = Unescape(f[2]);
				int n;
				if (f[0] == "I" && int.TryParse(value, out n)) _values[key] = n;
				else if (f[0] == "S") _values[key] = value;
			}
		}

		static string FilePath()
		{
			string path = Environment.GetEnvironmentVariable("SUV_PREFS");
			return string.IsNullOrEmpty(path) ? "PlayerPrefs.txt" : path;
		}

		static string Escape(string s)
		{
			return s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r");
		}

		static string Unescape(string s)
		{
			StringBuilder sb = new StringBuilder();
			for (int i = 0; i < s.Length; i++)
			{
				char c = s[i];
				if (c == '\\' && i + 1 < s.Length)
				{
					char e = s[++i];
					c = e == 't' ? '\t' : (e == 'n' ? '\n' : (e == 'r' ? '\r' : e));
				}
				sb.Append(c);
			}
			return sb.ToString();
		}
	}

	public class TextAsset : Object
	{
		string _text;

		internal TextAsset(string text)
		{
			_text = text;
		}

		public string text { get { return _text; } }
	}

	// Text assets come from Resources/<path>.txt; anything else is a blank object of the asked type.
	// Assets are named by the last part of their path, as Unity names them by their file.
	public static class Resources
	{
		static Dictionary<string, Object> _cache = new Dictionary<string, Object>();

		public static Object Load(string path)
		{
			return Load(path, null);
		}

		public static Object Load(string path, Type systemTypeInstance)
		{
			Type type = systemTypeInstance;
			// A texture asset is a Texture2D whatever base type is asked for.
			if (type == typeof(Texture)) type = typeof(Texture2D);
			string file = FindText(path);
			if (type == null) type = file != null ? typeof(TextAsset) : typeof(Texture2D);
			string key = type.FullName + "|" + path;
			Object asset;
			if (_cache.TryGetValue(key, out asset)) return asset;
			if (type == typeof(TextAsset))
			{
				if (file == null) return null;
				asset = new TextAsset(File.ReadAllText(file));
			}
			else if (type == typeof(Texture2D) || type == typeof(AudioClip) || type == typeof(Material))
			{
				asset = (Object)Activator.CreateInstance(type, true);
			}
			else
			{
				return null;
			}
			int slash = path.LastIndexOf('/');
			asset.name = slash < 0 ? path : path.Substring(slash + 1);
			_cache[key] = asset;
			return asset;
		}

		/// <summary>
		/// Does nothing and returns nothing, unlike Unity, which frees assets no longer referenced
		/// and returns an AsyncOperation.
		/// </summary>
		public static void UnloadUnusedAssets()
		{
		}

		internal static void Reset()
		{
			_cache.Clear();
		}

		static string FindText(string path)
		{
			string[] roots = { AppContext.BaseDirectory, Directory.GetCurrentDirectory() };
			foreach (string root in roots)
			{
				string file = Path.Combine(root, "Resources", path + ".txt");
				if (File.Exists(file)) return file;
			}
			return null;
		}
	}

	public class PropertyAttribute : Attribute
	{
	}

	[AttributeUsage(AttributeTargets.Field, Inherited = true, AllowMultiple = false)]
	public class HeaderAttribute : PropertyAttribute
	{
		/// <summary>
		/// The header text is dropped, unlike Unity, which keeps it in the attribute's header
		/// field.
		/// </summary>
		public HeaderAttribute(string header)
		{
		}
	}
}
