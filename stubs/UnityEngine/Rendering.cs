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

	public partial class GL
	{
		public static void LoadPixelMatrix(float left, float right, float bottom, float top) => throw null;
		public static void PushMatrix() => throw null;
		public static void PopMatrix() => throw null;
	}

	public partial class Graphics
	{
		public static void Blit(Texture source, RenderTexture dest) => throw null;
		public static void Blit(Texture source, RenderTexture dest, Material mat) => throw null;
		public static void DrawTexture(Rect screenRect, Texture texture, Material mat) => throw null;
	}

	public partial class GUILayer : UnityEngine.Behaviour
	{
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

	public partial class NavMeshAgent : UnityEngine.Behaviour
	{
		public bool SetDestination(Vector3 target) => throw null;
		public void Stop() => throw null;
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

	public partial class Projector : UnityEngine.Behaviour
	{
		public Material material { get; set; }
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

	public partial class Shader : UnityEngine.Object
	{
		public static Shader Find(string name) => throw null;
	}

	public partial class SkinnedMeshRenderer : UnityEngine.Renderer
	{
		public Mesh sharedMesh { get; set; }
		public void BakeMesh(Mesh mesh) => throw null;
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

	public enum WrapMode { Once, Loop }
}
