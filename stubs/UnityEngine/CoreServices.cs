// Stand-in for the engine's static services: Application (scene loads, paths), Resources (host
// prefabs and blank art placeholders), PlayerPrefs (a text file), Debug (the host log), Input (keys
// and the fingers the host feeds), Time (the host's frame clock), Random (seeded, repeatable), Screen and the GUI
// state types (OnGUI never runs).
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using UnityEngine;

namespace UnityEngine
{
	public enum RuntimePlatform { Android = 11 }

	public enum KeyCode { Escape = 27 }

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		Vector2 m_Position;
		TouchPhase m_Phase;
		public Vector2 position { get { return m_Position; } set { m_Position = value; } }
		public TouchPhase phase { get { return m_Phase; } set { m_Phase = value; } }
	}

	public class Application
	{
		public static void LoadLevel(string name) { Engine.RequestLoad(name, false, null); }
		public static void LoadLevelAdditive(string name) { Engine.RequestLoad(name, true, null); }
		public static AsyncOperation LoadLevelAsync(string levelName)
		{
			AsyncOperation op = new AsyncOperation();
			Engine.RequestLoad(levelName, false, op);
			return op;
		}
		public static bool isPlaying { get { return true; } }
		/// <summary>
		/// Settable and null until the host sets it, unlike Unity's read-only platform folder.
		/// PlayerPrefs then falls back to the working directory.
		/// </summary>
		public static string persistentDataPath { get; set; }
		/// <summary>
		/// Always Android, whatever machine runs it, unlike Unity, which reports the actual
		/// platform.
		/// </summary>
		public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }
		public static int targetFrameRate { get; set; }
	}

	public class Resources
	{
		internal static Dictionary<string, UnityEngine.Object> s_Assets = new Dictionary<string, UnityEngine.Object>();
		internal static Dictionary<string, UnityEngine.Object> s_Art = new Dictionary<string, UnityEngine.Object>();

		/// <summary>The prefab (EngineHost.Prefabs) or other asset (EngineHost.Assets) registered at path, built once; null when none.</summary>
		public static UnityEngine.Object Load(string path)
		{
			UnityEngine.Object o;
			if (s_Assets.TryGetValue(path, out o) && o)
				return o;
			o = null;
			System.Func<GameObject> prefab;
			System.Func<UnityEngine.Object> asset;
			if (EngineHost.Prefabs.TryGetValue(path, out prefab))
				o = Engine.BuildAsset(() => prefab());
			else if (EngineHost.Assets.TryGetValue(path, out asset))
				o = Engine.BuildAsset(asset);
			if (o != null)
				s_Assets[path] = o;
			return o;
		}

		public static T Load<T>(string path) where T : UnityEngine.Object
		{
			UnityEngine.Object o = Load(path);
			if (o is GameObject && typeof(Component).IsAssignableFrom(typeof(T)))
				return ((GameObject)o).GetComponent(typeof(T)) as T;
			if (o is T || typeof(T) == typeof(GameObject) || typeof(Component).IsAssignableFrom(typeof(T)))
				return o as T;
			// For engine art types, a path with nothing registered still gives a blank placeholder
			// named after the path's last segment, where Unity returns null.
			if (typeof(T).Assembly != typeof(UnityEngine.Object).Assembly || typeof(T).IsAbstract && typeof(T) != typeof(Texture))
				return null;
			if (!s_Art.TryGetValue(path, out o) || !(o is T) || !o)
			{
				o = Placeholder(typeof(T), path);
				s_Art[path] = o;
			}
			return (T)o;
		}

		static UnityEngine.Object Placeholder(System.Type type, string path)
		{
			Engine.s_AssetDepth++;
			try
			{
				UnityEngine.Object o;
				if (type == typeof(Texture) || type == typeof(Texture2D))
					o = new Texture2D(4, 4);
				else if (type == typeof(Material))
					o = new Material((Shader)Placeholder(typeof(Shader), "Default"));
				else
				{
					try
					{
						o = (UnityEngine.Object)System.Activator.CreateInstance(type, true);
					}
					catch (System.MissingMethodException)
					{
						o = (UnityEngine.Object)System.Runtime.CompilerServices.RuntimeHelpers.GetUninitializedObject(type);
						o.NewIdentity();
					}
				}
				int slash = path.LastIndexOf('/');
				o.name = slash >= 0 ? path.Substring(slash + 1) : path;
				return o;
			}
			finally
			{
				Engine.s_AssetDepth--;
			}
		}

		public static AsyncOperation UnloadUnusedAssets()
		{
			// Unloads nothing and returns an operation that is already done.
			AsyncOperation op = new AsyncOperation();
			op.m_Done = true;
			return op;
		}
	}

	public class PlayerPrefs
	{
		// key -> int, float or string
		static Dictionary<string, object> s_Values = new Dictionary<string, object>();

		/// <summary>
		/// Prefs live in a tab-separated text file rather than Unity's platform store, and they
		/// reach disk only through Save.
		/// </summary>
		static string FilePath { get { return Path.Combine(Application.persistentDataPath ?? ".", "PlayerPrefs.txt"); } }

		internal static void Reload()
		{
			s_Values.Clear();
			if (!File.Exists(FilePath))
				return;
			foreach (string line in File.ReadAllLines(FilePath))
			{
				string[] parts = line.Split('\t');
				if (parts.Length < 3)
					continue;
				string key = Unescape(parts[0]);
				string value = Unescape(parts[2]);
				if (parts[1] == "int")
					s_Values[key] = int.Parse(value, CultureInfo.InvariantCulture);
				else if (parts[1] == "float")
					s_Values[key] = float.Parse(value, CultureInfo.InvariantCulture);
				else
					s_Values[key] = value;
			}
		}

		static string Escape(string s) { return s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r"); }
		static string Unescape(string s)
		{
			if (s.IndexOf('\\') < 0)
				return s;
			StringBuilder sb = new StringBuilder();
			for (int i = 0; i < s.Length; i++)
			{
				char c = s[i];
				if (c == '\\' && i + 1 < s.Length)
				{
					char n = s[++i];
					sb.Append(n == 't' ? '\t' : n == 'n' ? '\n' : n == 'r' ? '\r' : n);
				}
				else
					sb.Append(c);
			}
			return sb.ToString();
		}

		public static void Save()
		{
			Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(FilePath)));
			List<string> keys = new List<string>(s_Values.Keys);
			keys.Sort(System.StringComparer.Ordinal);
			StringBuilder sb = new StringBuilder();
			foreach (string key in keys)
			{
				object v = s_Values[key];
				string kind = v is int ? "int" : v is float ? "float" : "string";
				string text = v is float ? ((float)v).ToString("R", CultureInfo.InvariantCulture) : System.Convert.ToString(v, CultureInfo.InvariantCulture);
				sb.Append(Escape(key)).Append('\t').Append(kind).Append('\t').Append(Escape(text)).Append('\n');
			}
			File.WriteAllText(FilePath, sb.ToString());
		}

		public static bool HasKey(string key) { return s_Values.ContainsKey(key); }
		public static void DeleteKey(string key) { s_Values.Remove(key); }
		public static int GetInt(string key) { return GetInt(key, 0); }
		public static int GetInt(string key, int defaultValue)
		{
			object v;
			return s_Values.TryGetValue(key, out v) && v is int ? (int)v : defaultValue;
		}
		public static string GetString(string key, string defaultValue)
		{
			object v;
			return s_Values.TryGetValue(key, out v) && v is string ? (string)v : defaultValue;
		}
		public static void SetInt(string key, int value) { s_Values[key] = value; }
		public static void SetString(string key, string value) { s_Values[key] = value ?? ""; }
	}

	public class Debug
	{
		static string Text(object message) { return message == null ? "Null" : message.ToString(); }
		public static void Log(object message) { EngineHost.Print("[log] " + Text(message)); }
		public static void LogWarning(object message) { EngineHost.Print("[warning] " + Text(message)); }
		public static void LogError(object message) { EngineHost.Print("[error] " + Text(message)); }
		public static void LogException(System.Exception exception) { Engine.Report(exception); }
		public static void DrawLine(Vector3 start, Vector3 end, Color color, float duration) { }
	}

	public class Input
	{
		internal static HashSet<KeyCode> s_Pending = new HashSet<KeyCode>();
		internal static HashSet<KeyCode> s_Keys = new HashSet<KeyCode>();

		public static bool GetKeyUp(KeyCode key) { return s_Keys.Contains(key); }
		public static Vector3 mousePosition { get { return new Vector3(0f, 0f, 0f); } }
		internal static List<Touch> s_Touches = new List<Touch>();

		public static int touchCount { get { return s_Touches.Count; } }
		public static Touch[] touches { get { return s_Touches.ToArray(); } }

		/// <summary>After a frame, a touch that began or moved rests (Stationary) and one that ended is gone.</summary>
		internal static void AgeTouches()
		{
			s_Touches.RemoveAll(t => t.phase == TouchPhase.Ended || t.phase == TouchPhase.Canceled);
			for (int i = 0; i < s_Touches.Count; i++)
			{
				Touch t = s_Touches[i];
				t.phase = TouchPhase.Stationary;
				s_Touches[i] = t;
			}
		}
	}

	public class Time
	{
		public static float deltaTime { get { return Engine.s_DeltaTime; } }
		public static float time { get { return (float)Engine.s_Time; } }
		public static float fixedDeltaTime { get; set; } = 0.02f;
		/// <summary>
		/// Equals time here. Unity gives the time of the latest fixed step.
		/// </summary>
		public static float fixedTime { get { return (float)Engine.s_Time; } }
		/// <summary>
		/// Advances by the host's frame step each frame, not by wall-clock time as in Unity.
		/// </summary>
		public static float realtimeSinceStartup { get { return (float)Engine.s_RealTime; } }
		public static float timeScale { get; set; } = 1f;
	}

	public class Random
	{
		internal static System.Random s_Random = new System.Random(Engine.RandomSeed);

		/// <summary>min inclusive, max exclusive (min when max &lt;= min).</summary>
		public static int Range(int min, int max) { return max <= min ? min : s_Random.Next(min, max); }
	}

	public class Screen
	{
		public static int width { get; set; } = 1024;
		public static int height { get; set; } = 768;
	}

	public class GUI
	{
		public static GUISkin skin { get; set; }
	}

	public class GUILayout
	{
		public static void BeginArea(Rect screenRect) { }
		public static void EndArea() { }
		/// <summary>
		/// Always false, so no button ever reports a click.
		/// </summary>
		public static bool Button(string text, GUIStyle style, params GUILayoutOption[] options) { return false; }
	}

	public class GUILayoutOption
	{
	}

	public class GUISkin : ScriptableObject
	{
		public GUIStyle button { get; } = new GUIStyle();
	}

	public class GUIStyle
	{
		public GUIStyle() { }
		/// <summary>
		/// Copies only fontSize and the normal text color, while Unity's copy constructor copies
		/// the whole style.
		/// </summary>
		public GUIStyle(GUIStyle other)
		{
			if (other != null)
			{
				fontSize = other.fontSize;
				normal = new GUIStyleState();
				normal.textColor = other.normal.textColor;
			}
		}
		public int fontSize { get; set; }
		public GUIStyleState normal { get; set; } = new GUIStyleState();
	}

	public class GUIStyleState
	{
		public Color textColor { get; set; }
	}
}
