using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace UnityEngine
{
	public partial class Animation : UnityEngine.Behaviour
	{
		public AnimationClip clip { get; set; }
		public bool isPlaying { get; set; }
		public WrapMode wrapMode { get; set; }
		public AnimationState this[string name] { get => throw null; set { } }
		public void AddClip(AnimationClip clip, string newName) => throw null;
		public bool Play() => throw null;
		public bool Play(string animation) => throw null;
		public bool IsPlaying(string name) => throw null;
		public void CrossFade(string animation) => throw null;
		public void CrossFade(string animation, float fadeLength) => throw null;
		public void Stop() => throw null;
		public IEnumerator GetEnumerator() => throw null;
	}

	public partial class AnimationClip : UnityEngine.Object
	{
		public float length { get; set; }
	}

	public partial class AnimationCurve
	{
		public Keyframe[] keys { get; set; }
		public float Evaluate(float time) => throw null;
		public static AnimationCurve Linear(float timeStart, float valueStart, float timeEnd, float valueEnd) => throw null;
	}

	public partial class AnimationState : UnityEngine.TrackedReference
	{
		public bool enabled { get; set; }
		public float time { get; set; }
		public float speed { get; set; }
		public float length { get; set; }
		public string name { get; set; }
		public WrapMode wrapMode { get; set; }
	}

	public partial class Animator : UnityEngine.Behaviour
	{
		public int layerCount { get; set; }
		public float speed { get; set; }
		public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) => throw null;
		public AnimatorStateInfo GetNextAnimatorStateInfo(int layerIndex) => throw null;
		public bool IsInTransition(int layerIndex) => throw null;
		public void SetLayerWeight(int layerIndex, float weight) => throw null;
		public void Play(string stateName) => throw null;
		public void Play(string stateName, int layer, float normalizedTime) => throw null;
		public void CrossFade(string stateName, float transitionDuration) => throw null;
		public void SetInteger(string name, int value) => throw null;
		public void SetFloat(string name, float value) => throw null;
	}

	public partial struct AnimatorStateInfo
	{
		public bool IsName(string name) => throw null;
		public int nameHash { get => throw null; set { } }
		public float normalizedTime { get => throw null; set { } }
	}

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

	public partial class AudioClip : UnityEngine.Object
	{
	}

	public enum AudioRolloffMode { Linear }

	public partial class AudioSource : UnityEngine.Behaviour
	{
		public AudioClip clip { get; set; }
		public bool loop { get; set; }
		public float volume { get; set; }
		public float minDistance { get; set; }
		public float maxDistance { get; set; }
		public bool playOnAwake { get; set; }
		public AudioRolloffMode rolloffMode { get; set; }
		public void PlayDelayed(float delay) => throw null;
		public void Stop() => throw null;
	}

	public partial class Behaviour : UnityEngine.Component
	{
		public bool enabled { get; set; }
	}

	public partial struct Bounds
	{
		public Vector3 center { get => throw null; set { } }
		public Vector3 extents { get => throw null; set { } }
	}

	public partial class BoxCollider : UnityEngine.Collider
	{
		public Vector3 center { get; set; }
		public Vector3 size { get; set; }
	}

	public partial class Camera : UnityEngine.Behaviour
	{
		public static Camera main { get; set; }
		public float nearClipPlane { get; set; }
		public float farClipPlane { get; set; }
		public int pixelWidth { get; set; }
		public int pixelHeight { get; set; }
		public Ray ScreenPointToRay(Vector3 position) => throw null;
		public Vector3 ScreenToWorldPoint(Vector3 position) => throw null;
		public Vector3 WorldToScreenPoint(Vector3 position) => throw null;
		public Ray ViewportPointToRay(Vector3 position) => throw null;
	}

	public partial class Canvas : UnityEngine.Behaviour
	{
		public bool overrideSorting { get; set; }
		public int sortingOrder { get; set; }
	}

	public partial class Collider : UnityEngine.Component
	{
		public bool enabled { get; set; }
		public bool isTrigger { get; set; }
	}

	public partial struct Color
	{
		public float a;
		public Color(float r, float g, float b, float a) { }
		public static Color white { get => throw null; set { } }
		public static Color red { get => throw null; set { } }
		public static Color blue { get => throw null; set { } }
		public static Color yellow { get => throw null; set { } }
		public static Color Lerp(Color a, Color b, float t) => throw null;
	}

	public partial struct CombineInstance
	{
		public Mesh mesh { get => throw null; set { } }
		public Matrix4x4 transform { get => throw null; set { } }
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

	public partial class GL
	{
		public static void LoadPixelMatrix(float left, float right, float bottom, float top) => throw null;
		public static void PushMatrix() => throw null;
		public static void PopMatrix() => throw null;
	}

	public partial class Gradient
	{
		public Color Evaluate(float time) => throw null;
	}

	public partial class Graphics
	{
		public static void Blit(Texture source, RenderTexture dest) => throw null;
		public static void Blit(Texture source, RenderTexture dest, Material mat) => throw null;
		public static void DrawTexture(Rect screenRect, Texture texture, Material mat) => throw null;
	}

	public partial class GUI
	{
		public static GUISkin skin { get; set; }
	}

	public partial class GUILayer : UnityEngine.Behaviour
	{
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

	public partial struct Keyframe
	{
	}

	public partial struct LayerMask
	{
		public int value { get => throw null; set { } }
		public static implicit operator LayerMask(int intVal) => throw null;
		public static int GetMask(params string[] layerNames) => throw null;
		public static int NameToLayer(string layerName) => throw null;
	}

	public partial class Material : UnityEngine.Object
	{
		public Material(Shader shader) { }
		public Color color { get; set; }
		public Texture mainTexture { get; set; }
		public int renderQueue { get; set; }
		public Texture GetTexture(string propertyName) => throw null;
		public bool HasProperty(string propertyName) => throw null;
		public void SetColor(string propertyName, Color color) => throw null;
		public void SetFloat(string propertyName, float value) => throw null;
		public void SetTexture(string propertyName, Texture texture) => throw null;
		public void SetVector(string propertyName, Vector4 vector) => throw null;
	}

	public partial struct Mathf
	{
		public const float PI = 3.1415927f;
		public const float Infinity = float.PositiveInfinity;
		public static float Abs(float f) => throw null;
		public static float Atan2(float y, float x) => throw null;
		public static int Abs(int value) => throw null;
		public static float Clamp(float value, float min, float max) => throw null;
		public static int FloorToInt(float f) => throw null;
		public static float Lerp(float a, float b, float t) => throw null;
		public static float LerpAngle(float a, float b, float t) => throw null;
		public static int Max(int a, int b) => throw null;
		public static float Min(float a, float b) => throw null;
		public static int Min(int a, int b) => throw null;
		public static float PingPong(float t, float length) => throw null;
	}

	public partial struct Matrix4x4
	{
		public Vector3 MultiplyPoint(Vector3 point) => throw null;
		public static Matrix4x4 operator *(Matrix4x4 lhs, Matrix4x4 rhs) => throw null;
	}

	public partial class Mesh : UnityEngine.Object
	{
		public Mesh() { }
		public void CombineMeshes(CombineInstance[] combine) => throw null;
	}

	public partial class MeshCollider : UnityEngine.Collider
	{
		public Mesh sharedMesh { get; set; }
		public bool convex { get; set; }
	}

	public partial class MeshFilter : UnityEngine.Component
	{
		public Mesh sharedMesh { get; set; }
	}

	public partial class MonoBehaviour : UnityEngine.Behaviour
	{
		public void Invoke(string methodName, float time) => throw null;
		public void InvokeRepeating(string methodName, float time, float repeatRate) => throw null;
		public void CancelInvoke(string methodName) => throw null;
		public bool IsInvoking(string methodName) => throw null;
		public Coroutine StartCoroutine(IEnumerator routine) => throw null;
		public Coroutine StartCoroutine(string methodName) => throw null;
	}

	public partial class NavMeshAgent : UnityEngine.Behaviour
	{
		public bool SetDestination(Vector3 target) => throw null;
		public void Stop() => throw null;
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

	public partial class ParticleEmitter : UnityEngine.Component
	{
		public bool emit { get; set; }
	}

	public partial class ParticleSystem : UnityEngine.Component
	{
		public float emissionRate { get; set; }
		public bool enableEmission { get; set; }
		public Color startColor { get; set; }
		public bool isPlaying { get; set; }
		public bool isStopped { get; set; }
		public bool IsAlive(bool withChildren) => throw null;
		public void Play() => throw null;
		public void Play(bool withChildren) => throw null;
		public void Stop() => throw null;
		public void Pause() => throw null;
	}

	public partial class Physics
	{
		public static bool Raycast(Ray ray) => throw null;
		public static bool Raycast(Ray ray, out RaycastHit hitInfo) => throw null;
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance, int layerMask) => throw null;
		public static RaycastHit[] RaycastAll(Ray ray) => throw null;
		public static RaycastHit[] RaycastAll(Vector3 origin, Vector3 direction, float maxDistance, int layermask) => throw null;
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

	public partial class Projector : UnityEngine.Behaviour
	{
		public Material material { get; set; }
	}

	public partial class PropertyAttribute : System.Attribute
	{
	}

	public partial struct Quaternion
	{
		public Quaternion(float x, float y, float z, float w) { }
		public static Quaternion identity { get => throw null; set { } }
		public Vector3 eulerAngles { get => throw null; set { } }
		public static Quaternion Euler(float x, float y, float z) => throw null;
		public static Quaternion Euler(Vector3 euler) => throw null;
		public static Quaternion AngleAxis(float angle, Vector3 axis) => throw null;
		public static Quaternion LookRotation(Vector3 forward) => throw null;
		public static Quaternion operator *(Quaternion lhs, Quaternion rhs) => throw null;
		public static Vector3 operator *(Quaternion rotation, Vector3 point) => throw null;
	}

	public partial class Random
	{
		public static int Range(int min, int max) => throw null;
	}

	public partial class RangeAttribute : UnityEngine.PropertyAttribute
	{
		public RangeAttribute(float min, float max) { }
	}

	public partial struct Ray
	{
		public Ray(Vector3 origin, Vector3 direction) { }
		public Vector3 origin { get => throw null; set { } }
	}

	public partial struct RaycastHit
	{
		public Collider collider { get => throw null; set { } }
		public Transform transform { get => throw null; set { } }
		public Vector3 point { get => throw null; set { } }
		public float distance { get => throw null; set { } }
		public Vector2 textureCoord { get => throw null; set { } }
	}

	public partial struct Rect
	{
		public Rect(float x, float y, float width, float height) { }
	}

	public partial class RectTransform : UnityEngine.Transform
	{
	}

	public partial class Renderer : UnityEngine.Component
	{
		public Material material { get; set; }
		public Material[] materials { get; set; }
		public Material sharedMaterial { get; set; }
		public Material[] sharedMaterials { get; set; }
		public int sortingOrder { get; set; }
	}

	public partial class RenderTexture : UnityEngine.Texture
	{
		public RenderTexture(int width, int height, int depth, RenderTextureFormat format) { }
		public static RenderTexture active { get; set; }
		public bool Create() => throw null;
		public void Release() => throw null;
	}

	public enum RenderTextureFormat { ARGB32 }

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

	public partial class Shader : UnityEngine.Object
	{
		public static Shader Find(string name) => throw null;
	}

	public partial class SkinnedMeshRenderer : UnityEngine.Renderer
	{
		public Mesh sharedMesh { get; set; }
		public void BakeMesh(Mesh mesh) => throw null;
	}

	public partial class SpaceAttribute : UnityEngine.PropertyAttribute
	{
		public SpaceAttribute(float height) { }
	}

	public partial class Sprite : UnityEngine.Object
	{
		public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot) => throw null;
	}

	public partial class Texture : UnityEngine.Object
	{
		public virtual int width { get; set; }
		public virtual int height { get; set; }
	}

	public partial class Texture2D : UnityEngine.Texture
	{
		public Texture2D(int width, int height) { }
		public Texture2D(int width, int height, TextureFormat format, bool mipmap) { }
		public void Apply() => throw null;
		public byte[] EncodeToPNG() => throw null;
		public bool LoadImage(byte[] data) => throw null;
		public void ReadPixels(Rect source, int destX, int destY) => throw null;
	}

	public enum TextureFormat { ARGB32 }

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

	public partial struct Vector2
	{
		public float x;
		public float y;
		public Vector2(float x, float y) { }
		public static Vector2 zero { get => throw null; set { } }
		public static Vector2 one { get => throw null; set { } }
		public void Normalize() => throw null;
		public float magnitude { get => throw null; set { } }
		public static Vector2 operator +(Vector2 a, Vector2 b) => throw null;
		public static Vector2 operator -(Vector2 a, Vector2 b) => throw null;
		public static Vector2 operator *(Vector2 a, float d) => throw null;
		public static Vector2 operator /(Vector2 a, float d) => throw null;
		public static implicit operator Vector3(Vector2 v) => throw null;
		public static implicit operator Vector2(Vector3 v) => throw null;
	}

	public partial struct Vector3
	{
		public float x;
		public float y;
		public float z;
		public Vector3(float x, float y, float z) { }
		public Vector3(float x, float y) { }
		public static Vector3 zero { get => throw null; set { } }
		public static Vector3 one { get => throw null; set { } }
		public static Vector3 up { get => throw null; set { } }
		public static Vector3 down { get => throw null; set { } }
		public static Vector3 forward { get => throw null; set { } }
		public static Vector3 right { get => throw null; set { } }
		public float magnitude { get => throw null; set { } }
		public Vector3 normalized { get => throw null; set { } }
		public static float Angle(Vector3 from, Vector3 to) => throw null;
		public static Vector3 Cross(Vector3 lhs, Vector3 rhs) => throw null;
		public static float Distance(Vector3 a, Vector3 b) => throw null;
		public static Vector3 Lerp(Vector3 a, Vector3 b, float t) => throw null;
		public static Vector3 operator +(Vector3 a, Vector3 b) => throw null;
		public static Vector3 operator -(Vector3 a, Vector3 b) => throw null;
		public static Vector3 operator -(Vector3 a) => throw null;
		public static Vector3 operator *(Vector3 a, float d) => throw null;
		public static Vector3 operator *(float d, Vector3 a) => throw null;
		public static Vector3 operator /(Vector3 a, float d) => throw null;
		public static bool operator ==(Vector3 a, Vector3 b) => throw null;
		public static bool operator !=(Vector3 a, Vector3 b) => throw null;
		public override bool Equals(object other) => throw null;
		public override int GetHashCode() => throw null;
	}

	public partial struct Vector4
	{
		public static Vector4 zero { get => throw null; set { } }
		public static Vector4 one { get => throw null; set { } }
		public static Vector4 Lerp(Vector4 a, Vector4 b, float t) => throw null;
	}

	public partial class WaitForSeconds : UnityEngine.YieldInstruction
	{
		public WaitForSeconds(float seconds) { }
	}

	public enum WrapMode { Once, Loop }

	public partial class YieldInstruction
	{
	}

}
