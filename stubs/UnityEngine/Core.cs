using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace UnityEngine
{
	public partial class Application
	{
		public static void LoadLevel(string name) => throw null;
		public static void LoadLevelAdditive(string name) => throw null;
		public static AsyncOperation LoadLevelAsync(string levelName) => throw null;
		public static bool isPlaying { get; set; }
		public static string persistentDataPath { get; set; }
		public static RuntimePlatform platform { get; set; }
		public static int targetFrameRate { get; set; }
	}

	public partial class AsyncOperation : UnityEngine.YieldInstruction
	{
	}

	public partial class Behaviour : UnityEngine.Component
	{
		public bool enabled { get; set; }
	}

	public partial class Component : UnityEngine.Object
	{
		public GameObject gameObject { get; set; }
		public Transform transform { get; set; }
		public Animation animation { get; set; }
		public Renderer renderer { get; set; }
		public Collider collider { get; set; }
		public Camera camera { get; set; }
		public ParticleSystem particleSystem { get; set; }
		public T GetComponent<T>() => throw null;
		public T GetComponentInChildren<T>() => throw null;
		public T[] GetComponentsInChildren<T>() => throw null;
	}

	public partial class Coroutine : UnityEngine.YieldInstruction
	{
	}

	public partial class Debug
	{
		public static void Log(object message) => throw null;
		public static void LogError(object message) => throw null;
		public static void LogWarning(object message) => throw null;
		public static void DrawLine(Vector3 start, Vector3 end, Color color, float duration) => throw null;
	}

	public partial class ExecuteInEditMode : System.Attribute
	{
	}

	public partial class GameObject : UnityEngine.Object
	{
		public GameObject() { }
		public GameObject(string name) { }
		public Transform transform { get; set; }
		public GameObject gameObject { get; set; }
		public int layer { get; set; }
		public bool activeSelf { get; set; }
		public bool activeInHierarchy { get; set; }
		public Animation animation { get; set; }
		public Renderer renderer { get; set; }
		public ParticleSystem particleSystem { get; set; }
		public void SetActive(bool value) => throw null;
		public static GameObject Find(string name) => throw null;
		public T GetComponent<T>() => throw null;
		public T GetComponentInChildren<T>() => throw null;
		public T[] GetComponentsInChildren<T>() => throw null;
		public T[] GetComponents<T>() => throw null;
		public T AddComponent<T>() where T : Component => throw null;
	}

	public partial class GUI
	{
		public static GUISkin skin { get; set; }
	}

	public partial class GUILayout
	{
		public static void BeginArea(Rect screenRect) => throw null;
		public static void EndArea() => throw null;
		public static bool Button(string text, GUIStyle style, params GUILayoutOption[] options) => throw null;
	}

	public partial class GUILayoutOption
	{
	}

	public partial class GUISkin : UnityEngine.ScriptableObject
	{
		public GUIStyle button { get; set; }
	}

	public partial class GUIStyle
	{
		public GUIStyle(GUIStyle other) { }
		public int fontSize { get; set; }
		public GUIStyleState normal { get; set; }
	}

	public partial class GUIStyleState
	{
		public Color textColor { get; set; }
	}

	public partial class HeaderAttribute : UnityEngine.PropertyAttribute
	{
		public HeaderAttribute(string header) { }
	}

	public partial class HideInInspector : System.Attribute
	{
	}

	public partial class Input
	{
		public static bool GetKeyUp(KeyCode key) => throw null;
		public static Vector3 mousePosition { get; set; }
		public static int touchCount { get; set; }
		public static Touch[] touches { get; set; }
	}

	public enum KeyCode { Escape }

	public partial class MonoBehaviour : UnityEngine.Behaviour
	{
		public void Invoke(string methodName, float time) => throw null;
		public void InvokeRepeating(string methodName, float time, float repeatRate) => throw null;
		public void CancelInvoke(string methodName) => throw null;
		public bool IsInvoking(string methodName) => throw null;
		public Coroutine StartCoroutine(IEnumerator routine) => throw null;
		public Coroutine StartCoroutine(string methodName) => throw null;
	}

	public partial class Object
	{
		public string name { get; set; }
		public static implicit operator bool(UnityEngine.Object exists) => throw null;
		public static bool operator ==(UnityEngine.Object x, UnityEngine.Object y) => throw null;
		public static bool operator !=(UnityEngine.Object x, UnityEngine.Object y) => throw null;
		public override bool Equals(object other) => throw null;
		public override int GetHashCode() => throw null;
		public static void Destroy(UnityEngine.Object obj) => throw null;
		public static void Destroy(UnityEngine.Object obj, float t) => throw null;
		public static void DestroyImmediate(UnityEngine.Object obj) => throw null;
		public static void DestroyImmediate(UnityEngine.Object obj, bool allowDestroyingAssets) => throw null;
		public static UnityEngine.Object Instantiate(UnityEngine.Object original) => throw null;
		public static UnityEngine.Object Instantiate(UnityEngine.Object original, Vector3 position, Quaternion rotation) => throw null;
		public static T FindObjectOfType<T>() where T : UnityEngine.Object => throw null;
		public static T[] FindObjectsOfType<T>() where T : UnityEngine.Object => throw null;
		public static void DontDestroyOnLoad(UnityEngine.Object target) => throw null;
	}

	public partial class PlayerPrefs
	{
		public static void DeleteKey(string key) => throw null;
		public static int GetInt(string key, int defaultValue) => throw null;
		public static string GetString(string key, string defaultValue) => throw null;
		public static void SetInt(string key, int value) => throw null;
		public static void SetString(string key, string value) => throw null;
		public static void Save() => throw null;
	}

	public partial class PropertyAttribute : System.Attribute
	{
	}

	public partial class Random
	{
		public static int Range(int min, int max) => throw null;
	}

	public partial class RangeAttribute : UnityEngine.PropertyAttribute
	{
		public RangeAttribute(float min, float max) { }
	}

	public partial class RequireComponent : System.Attribute
	{
		public RequireComponent(System.Type requiredComponent) { }
	}

	public partial class Resources
	{
		public static UnityEngine.Object Load(string path) => throw null;
		public static T Load<T>(string path) where T : UnityEngine.Object => throw null;
		public static AsyncOperation UnloadUnusedAssets() => throw null;
	}

	public enum RuntimePlatform { None }

	public partial class Screen
	{
		public static int width { get; set; }
		public static int height { get; set; }
	}

	public partial class ScriptableObject : UnityEngine.Object
	{
	}

	public partial class SerializeField : System.Attribute
	{
	}

	public partial class SpaceAttribute : UnityEngine.PropertyAttribute
	{
		public SpaceAttribute(float height) { }
	}

	public partial class Time
	{
		public static float deltaTime { get; set; }
		public static float fixedDeltaTime { get; set; }
		public static float fixedTime { get; set; }
		public static float realtimeSinceStartup { get; set; }
		public static float timeScale { get; set; }
	}

	public partial class TooltipAttribute : UnityEngine.PropertyAttribute
	{
		public TooltipAttribute(string tooltip) { }
	}

	public partial struct Touch
	{
		public Vector2 position { get => throw null; set { } }
		public TouchPhase phase { get => throw null; set { } }
	}

	public enum TouchPhase { Began, Moved, Ended, Canceled }

	public partial class TrackedReference
	{
		public static bool operator ==(TrackedReference x, TrackedReference y) => throw null;
		public static bool operator !=(TrackedReference x, TrackedReference y) => throw null;
		public override bool Equals(object o) => throw null;
		public override int GetHashCode() => throw null;
		public static implicit operator bool(TrackedReference exists) => throw null;
	}

	public partial class Transform : UnityEngine.Component
	{
		public Vector3 position { get; set; }
		public Vector3 localPosition { get; set; }
		public Vector3 eulerAngles { get; set; }
		public Vector3 localScale { get; set; }
		public Quaternion rotation { get; set; }
		public Quaternion localRotation { get; set; }
		public Vector3 forward { get; set; }
		public Matrix4x4 localToWorldMatrix { get; set; }
		public Transform parent { get; set; }
		public int childCount { get; set; }
		public Matrix4x4 worldToLocalMatrix { get; set; }
		public Transform Find(string name) => throw null;
		public Transform GetChild(int index) => throw null;
		public Vector3 TransformDirection(Vector3 direction) => throw null;
		public Vector3 TransformPoint(Vector3 position) => throw null;
		public Vector3 InverseTransformPoint(Vector3 position) => throw null;
		public void Translate(Vector3 translation) => throw null;
		public void LookAt(Vector3 worldPosition) => throw null;
		public void LookAt(Vector3 worldPosition, Vector3 worldUp) => throw null;
		public void SetParent(Transform parent, bool worldPositionStays) => throw null;
		public void DetachChildren() => throw null;
	}

	public partial class WaitForSeconds : UnityEngine.YieldInstruction
	{
		public WaitForSeconds(float seconds) { }
	}

	public partial class YieldInstruction
	{
	}
}
