// Stand-in hook, not part of the engine's API: how the host program (example/) and the tests
// drive this stand-in engine (scenes and prefabs to build, the frame clock, key input, the log).
using System.Collections.Generic;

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
		/// <summary>Every line the stand-ins print: scene loads, Debug.Log, sounds, SDK service calls.</summary>
		public static event System.Action<string> Output;
		/// <summary>Run once a frame after Update and before LateUpdate, with the frame's delta time (tween engines).</summary>
		public static event System.Action<float> TweenUpdate;
		/// <summary>Every scene name loaded so far, in order.</summary>
		public static List<string> LoadedScenes = new List<string>();

		public static void Print(string line) => throw null;
		/// <summary>Ends every object, clears the clock, input, cached assets and LoadedScenes, sets persistentDataPath to dataFolder and reloads PlayerPrefs from there. Scenes and Prefabs stay registered.</summary>
		public static void Reset(string dataFolder) => throw null;
		/// <summary>Runs a builder as a batch: objects it creates get Awake/OnEnable after it returns.</summary>
		public static void Build(System.Action builder) => throw null;
		/// <summary>One frame: Start, Update, invokes, coroutines, TweenUpdate, LateUpdate, destroys, pending scene loads.</summary>
		public static void Frame() => throw null;
		/// <summary>Frames until that much clock time has passed.</summary>
		public static void Wait(float seconds) => throw null;
		/// <summary>The key reads as down/up (GetKeyDown, GetKeyUp, GetKey) during the next frame only.</summary>
		public static void PressKey(KeyCode key) => throw null;
		/// <summary>Every live scene object (active or not, not assets, not destroyed), in creation order.</summary>
		public static IEnumerable<GameObject> SceneObjects => throw null;
	}
}
