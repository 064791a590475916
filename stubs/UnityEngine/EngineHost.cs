// Stand-in hook, not part of the engine's API: how the host program (example/) and the tests
// drive this stand-in engine (scenes and prefabs to build, the frame clock, key input, the log).
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public static class EngineHost
	{
		/// <summary>Seconds of clock time one frame advances.</summary>
		public static float FrameTime = 1f / 30f;
		/// <summary>Scene name -> builds that scene's objects (run inside a build batch: Awake/OnEnable wait until it returns).</summary>
		public static Dictionary<string, System.Action> Scenes = new Dictionary<string, System.Action>();
		/// <summary>Resource path -> builds that prefab's tree; built once per path, as an asset (no life cycle, not in the scene).</summary>
		public static Dictionary<string, System.Func<GameObject>> Prefabs = new Dictionary<string, System.Func<GameObject>>();
		/// <summary>Resource path -> builds a non-GameObject asset (e.g. an AnimationClip with its length) that the untyped Resources.Load(path) returns; built once per path, as an asset.</summary>
		public static Dictionary<string, System.Func<Object>> Assets = new Dictionary<string, System.Func<Object>>();
		/// <summary>Every line the stand-ins print: scene loads, Debug.Log, sounds, SDK service calls.</summary>
		public static event System.Action<string> Output;
		/// <summary>Run once a frame after Update and before LateUpdate, with the frame's delta time (tween engines).</summary>
		public static event System.Action<float> TweenUpdate;
		/// <summary>Run by Reset, after the engine's own state is cleared: stand-ins clear their static state here.</summary>
		public static event System.Action Resetting;
		/// <summary>Every scene name loaded so far, in order.</summary>
		public static List<string> LoadedScenes = new List<string>();
		/// <summary>Every exception a game callback threw (the engine logs it as [error] and goes on), since the last Reset.</summary>
		public static List<System.Exception> Exceptions = new List<System.Exception>();

		/// <summary>Sends a line to Output (to the console when nobody listens).</summary>
		public static void Print(string line)
		{
			System.Action<string> output = Output;
			if (output != null)
				output(line);
			else
				System.Console.WriteLine(line);
		}

		/// <summary>Ends every object, clears the clock, input, cached assets and LoadedScenes, sets persistentDataPath to dataFolder and reloads PlayerPrefs from there. Scenes and Prefabs stay registered.</summary>
		public static void Reset(string dataFolder)
		{
			Engine.Reset();
			LoadedScenes.Clear();
			Exceptions.Clear();
			Directory.CreateDirectory(dataFolder);
			Application.persistentDataPath = dataFolder;
			PlayerPrefs.Reload();
			System.Action resetting = Resetting;
			if (resetting != null)
				resetting();
		}

		/// <summary>Application.LoadLevel done at once: ends the current scene (but DontDestroyOnLoad objects) and builds scene name.</summary>
		public static void LoadScene(string name) { Engine.LoadNow(name, false); }

		/// <summary>One frame: Start, FixedUpdate, Update, invokes, coroutines, TweenUpdate, LateUpdate, destroys, pending scene loads.</summary>
		public static void Frame() { Engine.Frame(); }

		/// <summary>Frames until that much (unscaled) clock time has passed.</summary>
		public static void Wait(float seconds)
		{
			if (Engine.InFrame)
				return;
			double end = Engine.s_RealTime + seconds;
			while (Engine.s_RealTime + 1e-5 < end)
				Engine.Frame();
		}

		/// <summary>
		/// The app leaves for the background: OnApplicationFocus(false) and OnApplicationPause(true) to
		/// the active scripts; seconds pass on the wall clock while the game's clock stands; then it
		/// comes back: OnApplicationFocus(true) and OnApplicationPause(false).
		/// </summary>
		public static void Background(float seconds)
		{
			Engine.SendToAll("OnApplicationFocus", false);
			Engine.SendToAll("OnApplicationPause", true);
			System.Threading.Thread.Sleep(System.TimeSpan.FromSeconds(seconds));
			Engine.SendToAll("OnApplicationFocus", true);
			Engine.SendToAll("OnApplicationPause", false);
		}

		/// <summary>The application quits: PlayerPrefs are written to their file.</summary>
		public static void Quit() { PlayerPrefs.Save(); }

		/// <summary>The key reads as up (GetKeyUp) during the next frame only.</summary>
		public static void PressKey(KeyCode key) { Input.s_Pending.Add(key); }

		/// <summary>Finger n (0 or 1) for the next frame: Began, Moved (to position) or Ended, read through Input.touches.</summary>
		public static void Touch(int finger, TouchPhase phase, Vector2 position)
		{
			Touch t = new Touch();
			t.phase = phase;
			t.position = position;
			if (finger < Input.s_Touches.Count)
				Input.s_Touches[finger] = t;
			else
				Input.s_Touches.Add(t);
		}

		/// <summary>Every live scene object (active or not, not assets, not destroyed), in creation order.</summary>
		public static IEnumerable<GameObject> SceneObjects { get { return Engine.LiveObjects(); } }

		internal static void RaiseTweenUpdate(float deltaTime)
		{
			System.Action<float> tween = TweenUpdate;
			if (tween != null)
				tween(deltaTime);
		}
	}
}
