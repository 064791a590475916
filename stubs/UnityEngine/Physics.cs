// Stand-in for the engine's ray casting (Physics, Collider, BoxCollider, MeshCollider): rays are tested against the box of each active, enabled collider (box colliders by their box, mesh colliders by their mesh's or renderer's bounds), in the collider's local space, nearest hit first.
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace UnityEngine
{
	public class Collider : Component
	{
		bool m_Enabled = true;
		bool m_IsTrigger;

		public bool enabled { get { return m_Enabled; } set { m_Enabled = value; } }
		internal override bool EnabledSelf { get { return m_Enabled; } }
		public bool isTrigger { get { return m_IsTrigger; } set { m_IsTrigger = value; } }

		/// <summary>The collider's box in its object's local space.</summary>
		internal virtual Bounds LocalBox
		{
			get { return new Bounds(Vector3.zero, Vector3.one); }
		}
	}

	public class BoxCollider : UnityEngine.Collider
	{
		Vector3 m_Center = Vector3.zero;
		Vector3 m_Size = Vector3.one;

		public Vector3 center { get { return m_Center; } set { m_Center = value; } }
		public Vector3 size { get { return m_Size; } set { m_Size = value; } }

		internal override Bounds LocalBox
		{
			get { return new Bounds(m_Center, m_Size); }
		}
	}

	public class MeshCollider : UnityEngine.Collider
	{
		Mesh m_Mesh;
		bool m_Convex;

		public Mesh sharedMesh { get { return m_Mesh; } set { m_Mesh = value; } }
		public bool convex { get { return m_Convex; } set { m_Convex = value; } }

		/// <summary>The mesh's bounds; without a mesh (or with an empty one) the renderer's local bounds; else a unit box.</summary>
		internal override Bounds LocalBox
		{
			get
			{
				if (!Object.IsNull(m_Mesh) && m_Mesh.HasGeometry)
				{
					return m_Mesh.bounds;
				}
				Renderer r = GetComponent<Renderer>();
				if (!Object.IsNull(r))
				{
					return r.LocalBounds;
				}
				return new Bounds(Vector3.zero, Vector3.one);
			}
		}
	}

	public class Physics
	{
		public const int IgnoreRaycastLayer = 1 << 2;
		public const int DefaultRaycastLayers = ~IgnoreRaycastLayer;

		public static bool Raycast(Ray ray)
		{
			RaycastHit hit;
			return Raycast(ray, out hit, Mathf.Infinity, DefaultRaycastLayers);
		}

		public static bool Raycast(Ray ray, out RaycastHit hitInfo)
		{
			return Raycast(ray, out hitInfo, Mathf.Infinity, DefaultRaycastLayers);
		}

		/// <summary>The nearest hit among active, enabled colliders whose object's layer is in layerMask.</summary>
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance, int layerMask)
		{
			List<RaycastHit> hits = CastAll(ray, maxDistance, layerMask);
			if (hits.Count == 0)
			{
				hitInfo = new RaycastHit();
				return false;
			}
			hitInfo = hits[0];
			return true;
		}

		public static RaycastHit[] RaycastAll(Ray ray)
		{
			return CastAll(ray, Mathf.Infinity, DefaultRaycastLayers).ToArray();
		}

		/// <summary>Every hit, nearest first (the engine gives no order; nearest first is one it may give).</summary>
		public static RaycastHit[] RaycastAll(Vector3 origin, Vector3 direction, float maxDistance, int layermask)
		{
			return CastAll(new Ray(origin, direction), maxDistance, layermask).ToArray();
		}

		static List<RaycastHit> CastAll(Ray ray, float maxDistance, int layerMask)
		{
			List<RaycastHit> hits = new List<RaycastHit>();
			if (ray.direction.sqrMagnitude < 1e-12f)
			{
				return hits;
			}
			Collider[] all = Object.FindObjectsOfType<Collider>();
			for (int i = 0; i < all.Length; i++)
			{
				Collider c = all[i];
				if (!c.enabled || !c.gameObject.activeInHierarchy)
				{
					continue;
				}
				int layer = c.gameObject.layer;
				if (layer < 0 || layer > 31 || (layerMask & (1 << layer)) == 0)
				{
					continue;
				}
				RaycastHit hit;
				if (TestCollider(c, ray, maxDistance, out hit))
				{
					hits.Add(hit);
				}
			}
			hits.Sort((a, b) => a.distance.CompareTo(b.distance));
			return hits;
		}

		/// <summary>
		/// Ray against the collider's box, in its local space. textureCoord runs 0..1 across the
		/// two box axes of the face the ray enters: a face across Z gives (x, y), across X gives
		/// (z, y), across Y gives (x, z), each from the box's min side.
		/// </summary>
		internal static bool TestCollider(Collider c, Ray ray, float maxDistance, out RaycastHit hit)
		{
			hit = new RaycastHit();
			Transform t = c.transform;
			Matrix4x4 toLocal = t.worldToLocalMatrix;
			Vector3 origin = toLocal.MultiplyPoint3x4(ray.origin);
			Vector3 dir = toLocal.MultiplyVector(ray.direction);
			Bounds box = c.LocalBox;
			if (box.Contains(origin))
			{
				// As in the engine, a ray that starts inside a collider does not hit it.
				return false;
			}
			float distance;
			int axis;
			bool enteringMin;
			if (!box.IntersectRay(origin, dir, out distance, out axis, out enteringMin))
			{
				return false;
			}
			// The world direction is unit length and the mapping is affine, so the ray parameter
			// is the world distance.
			if (distance > maxDistance)
			{
				return false;
			}
			Vector3 local = origin + dir * distance;
			Vector3 min = box.min;
			Vector3 size = box.size;
			Vector3 localNormal;
			int ua, va;
			if (axis < 0)
			{
				// Degenerate direction: treat as a face across Z.
				axis = 2;
				localNormal = -dir;
			}
			else
			{
				localNormal = Vector3.zero;
				localNormal[axis] = enteringMin ? -1f : 1f;
			}
			if (axis == 0)
			{
				ua = 2;
				va = 1;
			}
			else if (axis == 1)
			{
				ua = 0;
				va = 2;
			}
			else
			{
				ua = 0;
				va = 1;
			}
			float u = size[ua] > 1e-12f ? (local[ua] - min[ua]) / size[ua] : 0.5f;
			float v = size[va] > 1e-12f ? (local[va] - min[va]) / size[va] : 0.5f;
			Matrix4x4 toWorldNormal = toLocal.transpose;
			Vector3 normal = toWorldNormal.MultiplyVector(localNormal).normalized;
			hit.point = ray.GetPoint(distance);
			hit.normal = normal;
			hit.distance = distance;
			hit.collider = c;
			hit.textureCoord = new Vector2(Mathf.Clamp01(u), Mathf.Clamp01(v));
			return true;
		}
	}
}
