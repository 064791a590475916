using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace UnityEngine
{
	public partial class AnimationCurve
	{
		public Keyframe[] keys { get; set; }
		public float Evaluate(float time) => throw null;
		public static AnimationCurve Linear(float timeStart, float valueStart, float timeEnd, float valueEnd) => throw null;
	}

	public partial struct Bounds
	{
		public Vector3 center { get => throw null; set { } }
		public Vector3 extents { get => throw null; set { } }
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

	public partial class Gradient
	{
		public Color Evaluate(float time) => throw null;
	}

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
}
