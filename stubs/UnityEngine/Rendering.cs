// Stand-in for the engine's cameras, renderers, materials, shaders and meshes: state only (nothing is drawn), with one simple consistent projection for the cameras and real bounds for renderers and meshes.
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace UnityEngine
{
	/// <summary>
	/// Projection of the stand-in. Camera space is the camera's world position and rotation
	/// (scale ignored, as the engine does); the camera looks down +Z. Perspective: screen.x =
	/// W/2 + x/(z*tan(fov/2)) * H/2, screen.y = H/2 + y/(z*tan(fov/2)) * H/2, screen.z = z.
	/// Orthographic: screen.x = W/2 + x * (H/2)/orthographicSize, the same for y, screen.z = z.
	/// Viewport = screen / (W, H). W, H = pixelWidth, pixelHeight (Screen size, or the target texture's).
	/// </summary>
	public class Camera : Behaviour
	{
		float m_FieldOfView = 60f;
		bool m_Orthographic;
		float m_OrthographicSize = 5f;
		float m_Near = 0.3f;
		float m_Far = 1000f;
		int m_CullingMask = -1;
		RenderTexture m_TargetTexture;
		Rect m_Rect = new Rect(0f, 0f, 1f, 1f);

		/// <summary>The first enabled camera on an active object tagged "MainCamera"; else the first enabled camera.</summary>
		public static Camera main
		{
			get
			{
				Camera[] all = Object.FindObjectsOfType<Camera>();
				Camera first = null;
				for (int i = 0; i < all.Length; i++)
				{
					Camera c = all[i];
					if (!c.enabled || !c.gameObject.activeInHierarchy)
					{
						continue;
					}
					if (c.gameObject.tag == "MainCamera")
					{
						return c;
					}
					if ((object)first == null)
					{
						first = c;
					}
				}
				return first;
			}
		}

		/// <summary>Enabled cameras on active objects.</summary>
		public static Camera[] allCameras
		{
			get
			{
				List<Camera> list = new List<Camera>();
				Camera[] all = Object.FindObjectsOfType<Camera>();
				for (int i = 0; i < all.Length; i++)
				{
					if (all[i].enabled && all[i].gameObject.activeInHierarchy)
					{
						list.Add(all[i]);
					}
				}
				return list.ToArray();
			}
		}

		public bool orthographic { get { return m_Orthographic; } set { m_Orthographic = value; } }
		public float orthographicSize { get { return m_OrthographicSize; } set { m_OrthographicSize = value; } }
		public float nearClipPlane { get { return m_Near; } set { m_Near = value; } }
		public float farClipPlane { get { return m_Far; } set { m_Far = value; } }
		public int cullingMask { get { return m_CullingMask; } set { m_CullingMask = value; } }

		int FullWidth { get { return !Object.IsNull(m_TargetTexture) ? m_TargetTexture.width : (Screen.width > 0 ? Screen.width : 1024); } }
		int FullHeight { get { return !Object.IsNull(m_TargetTexture) ? m_TargetTexture.height : (Screen.height > 0 ? Screen.height : 768); } }

		public int pixelWidth { get { return System.Math.Max(1, (int)(FullWidth * m_Rect.width)); } }
		public int pixelHeight { get { return System.Math.Max(1, (int)(FullHeight * m_Rect.height)); } }

		Vector3 CamPosition { get { return transform.position; } }
		Quaternion CamRotation { get { return transform.rotation; } }

		/// <summary>World to camera space (no scale), camera looking down +Z.</summary>
		public Matrix4x4 worldToCameraMatrix
		{
			get { return Matrix4x4.TRS(CamPosition, CamRotation, Vector3.one).inverse; }
		}

		public Matrix4x4 cameraToWorldMatrix
		{
			get { return Matrix4x4.TRS(CamPosition, CamRotation, Vector3.one); }
		}

		float TanHalfFov { get { return Mathf.Tan(m_FieldOfView * 0.5f * Mathf.Deg2Rad); } }

		Vector3 CameraToScreen(Vector3 c)
		{
			float w = pixelWidth;
			float h = pixelHeight;
			if (m_Orthographic)
			{
				float k = (h * 0.5f) / m_OrthographicSize;
				return new Vector3(w * 0.5f + c.x * k, h * 0.5f + c.y * k, c.z);
			}
			float d = c.z * TanHalfFov;
			if (Mathf.Abs(d) < 1e-12f)
			{
				d = 1e-12f;
			}
			return new Vector3(w * 0.5f + c.x / d * h * 0.5f, h * 0.5f + c.y / d * h * 0.5f, c.z);
		}

		Vector3 ScreenToCamera(Vector3 s)
		{
			float w = pixelWidth;
			float h = pixelHeight;
			if (m_Orthographic)
			{
				float k = m_OrthographicSize / (h * 0.5f);
				return new Vector3((s.x - w * 0.5f) * k, (s.y - h * 0.5f) * k, s.z);
			}
			float d = s.z * TanHalfFov;
			return new Vector3((s.x - w * 0.5f) / (h * 0.5f) * d, (s.y - h * 0.5f) / (h * 0.5f) * d, s.z);
		}

		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			return CameraToScreen(worldToCameraMatrix.MultiplyPoint3x4(position));
		}

		/// <summary>position.z is the distance along the view direction.</summary>
		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			return cameraToWorldMatrix.MultiplyPoint3x4(ScreenToCamera(position));
		}

		/// <summary>Perspective: from the camera's position through the point. Orthographic: parallel to the view, from the near plane.</summary>
		public Ray ScreenPointToRay(Vector3 position)
		{
			Vector3 pos = CamPosition;
			if (m_Orthographic)
			{
				Vector3 origin = ScreenToWorldPoint(new Vector3(position.x, position.y, m_Near));
				return new Ray(origin, CamRotation * Vector3.forward);
			}
			Vector3 through = ScreenToWorldPoint(new Vector3(position.x, position.y, 1f));
			return new Ray(pos, through - pos);
		}
	}

	/// <summary>Base of the renderers. A renderer always has at least one material (a blank "Default-Material" when none was given).</summary>
	public class Renderer : Component
	{
		bool m_Enabled = true;
		Material[] m_Shared;
		List<Material> m_Owned = new List<Material>();
		int m_OwnerId;
		int m_SortingOrder;

		internal override bool EnabledSelf { get { return m_Enabled; } }
		public int sortingOrder { get { return m_SortingOrder; } set { m_SortingOrder = value; } }

		Material[] Shared
		{
			get
			{
				if (m_OwnerId != GetInstanceID())
				{
					// New renderer, or a copy made by Instantiate: the copy shares the materials
					// but owns none of the instances.
					m_OwnerId = GetInstanceID();
					m_Shared = m_Shared != null ? (Material[])m_Shared.Clone() : null;
					m_Owned = new List<Material>();
				}
				if (m_Shared == null)
				{
					Material m = new Material((Shader)null);
					m.name = "Default-Material";
					m_Shared = new Material[] { m };
				}
				return m_Shared;
			}
		}

		bool Owns(Material m)
		{
			for (int i = 0; i < m_Owned.Count; i++)
			{
				if (ReferenceEquals(m_Owned[i], m))
				{
					return true;
				}
			}
			return false;
		}

		Material Instanced(int index)
		{
			Material[] shared = Shared;
			Material m = shared[index];
			if (Object.IsNull(m))
			{
				return null;
			}
			if (!Owns(m))
			{
				Material copy = new Material(m);
				copy.name = m.name + " (Instance)";
				shared[index] = copy;
				m_Owned.Add(copy);
				m = copy;
			}
			return m;
		}

		public Material sharedMaterial
		{
			get
			{
				Material[] shared = Shared;
				return shared.Length > 0 ? shared[0] : null;
			}
			set
			{
				Material[] shared = Shared;
				if (shared.Length == 0)
				{
					m_Shared = new Material[] { value };
				}
				else
				{
					shared[0] = value;
				}
			}
		}

		/// <summary>Setting an array fills its null entries with blank materials, so `sharedMaterials = new Material[n]` gives n materials.</summary>
		public Material[] sharedMaterials
		{
			get { return (Material[])Shared.Clone(); }
			set
			{
				Material[] dummy = Shared;
				Material[] copy = value != null ? (Material[])value.Clone() : new Material[0];
				for (int i = 0; i < copy.Length; i++)
				{
					if (Object.IsNull(copy[i]))
					{
						copy[i] = new Material((Shader)null);
						copy[i].name = "Material " + i;
					}
				}
				m_Shared = copy;
			}
		}

		/// <summary>This renderer's own copy of its first material, made on first use (like the engine).</summary>
		public Material material
		{
			get { return Shared.Length > 0 ? Instanced(0) : null; }
		}

		/// <summary>This renderer's own copies of all its materials, made on first use.</summary>
		public Material[] materials
		{
			get
			{
				Material[] shared = Shared;
				Material[] result = new Material[shared.Length];
				for (int i = 0; i < shared.Length; i++)
				{
					result[i] = Instanced(i);
				}
				return result;
			}
			set
			{
				Material[] dummy = Shared;
				m_Shared = value != null ? (Material[])value.Clone() : new Material[0];
			}
		}

		/// <summary>Local-space bounds: a unit cube (no renderer holds a mesh in the stand-in).</summary>
		internal Bounds LocalBounds
		{
			get { return new Bounds(Vector3.zero, Vector3.one); }
		}
	}

	public class MeshRenderer : UnityEngine.Renderer
	{
	}

	public class SkinnedMeshRenderer : UnityEngine.Renderer
	{
		public Mesh sharedMesh { get; }

		/// <summary>Copies the mesh as it stands into mesh: the stand-in's renderer holds none, so mesh ends empty.</summary>
		public void BakeMesh(Mesh mesh)
		{
			if (!Object.IsNull(mesh))
			{
				mesh.Clear();
			}
		}
	}

	/// <summary>Shader properties kept in dictionaries; color is "_Color", mainTexture is "_MainTex". HasProperty answers for properties that were set (the host sets the ones its shaders have).</summary>
	public class Material : UnityEngine.Object
	{
		Shader m_Shader;
		Dictionary<string, float> m_Floats = new Dictionary<string, float>();
		Dictionary<string, Color> m_Colors = new Dictionary<string, Color>();
		Dictionary<string, Vector4> m_Vectors = new Dictionary<string, Vector4>();
		Dictionary<string, Texture> m_Textures = new Dictionary<string, Texture>();

		public Material(Shader shader)
		{
			m_Shader = shader;
			name = !Object.IsNull(shader) ? shader.name : "Material";
			m_Colors["_Color"] = Color.white;
		}

		public Material(Material source)
		{
			name = source.name;
			CopyPropertiesFromMaterial(source);
			m_Shader = source.m_Shader;
			renderQueue = source.renderQueue;
		}

		public Shader shader { get { return m_Shader; } }

		public Color color { get { return GetColor("_Color"); } set { SetColor("_Color", value); } }
		public Texture mainTexture { get { return GetTexture("_MainTex"); } set { SetTexture("_MainTex", value); } }

		/// <summary>Kept as set: nothing is drawn.</summary>
		public int renderQueue { get; set; } = 2000;

		public bool HasProperty(string propertyName)
		{
			return m_Floats.ContainsKey(propertyName) || m_Colors.ContainsKey(propertyName) || m_Vectors.ContainsKey(propertyName) || m_Textures.ContainsKey(propertyName);
		}

		public void SetFloat(string propertyName, float value) { m_Floats[propertyName] = value; }
		public void SetColor(string propertyName, Color color) { m_Colors[propertyName] = color; }
		public void SetVector(string propertyName, Vector4 vector) { m_Vectors[propertyName] = vector; }
		public void SetTexture(string propertyName, Texture texture) { m_Textures[propertyName] = texture; }

		public float GetFloat(string propertyName)
		{
			float f;
			return m_Floats.TryGetValue(propertyName, out f) ? f : 0f;
		}

		public Color GetColor(string propertyName)
		{
			Color c;
			if (m_Colors.TryGetValue(propertyName, out c))
			{
				return c;
			}
			Vector4 v;
			return m_Vectors.TryGetValue(propertyName, out v) ? (Color)v : new Color(0f, 0f, 0f, 0f);
		}

		public Texture GetTexture(string propertyName)
		{
			Texture t;
			return m_Textures.TryGetValue(propertyName, out t) ? t : null;
		}

		public void CopyPropertiesFromMaterial(Material mat)
		{
			m_Floats = new Dictionary<string, float>(mat.m_Floats);
			m_Colors = new Dictionary<string, Color>(mat.m_Colors);
			m_Vectors = new Dictionary<string, Vector4>(mat.m_Vectors);
			m_Textures = new Dictionary<string, Texture>(mat.m_Textures);
		}
	}

	/// <summary>Shader.Find gives a named placeholder (the same one for the same name).</summary>
	public class Shader : UnityEngine.Object
	{
		static Dictionary<string, Shader> s_Found = new Dictionary<string, Shader>();

		static Shader()
		{
			EngineHost.Resetting += () => s_Found.Clear();
		}

		public static Shader Find(string name)
		{
			if (name == null)
			{
				return null;
			}
			Shader s;
			if (!s_Found.TryGetValue(name, out s) || !s)
			{
				s = new Shader();
				s.name = name;
				s_Found[name] = s;
			}
			return s;
		}
	}

	/// <summary>Geometry kept as arrays; bounds computed from the vertices (or set directly by the host).</summary>
	public class Mesh : UnityEngine.Object
	{
		Vector3[] m_Vertices = new Vector3[0];
		Vector2[] m_UV = new Vector2[0];
		int[] m_Triangles = new int[0];
		Bounds m_Bounds;
		bool m_BoundsSet;

		public Mesh()
		{
		}

		/// <summary>True when the mesh has vertices or its bounds were set.</summary>
		internal bool HasGeometry { get { return m_Vertices.Length > 0 || m_BoundsSet; } }

		public Bounds bounds
		{
			get { return m_Bounds; }
			set
			{
				m_Bounds = value;
				m_BoundsSet = true;
			}
		}

		public void Clear()
		{
			m_Vertices = new Vector3[0];
			m_UV = new Vector2[0];
			m_Triangles = new int[0];
			m_Bounds = new Bounds(Vector3.zero, Vector3.zero);
			m_BoundsSet = false;
		}

		public void CombineMeshes(CombineInstance[] combine)
		{
			CombineMeshes(combine, true, true);
		}

		/// <summary>Joins the meshes, each moved by its transform. A missing mesh counts as a unit cube (the stand-in's shape for objects without art).</summary>
		public void CombineMeshes(CombineInstance[] combine, bool mergeSubMeshes, bool useMatrices)
		{
			Clear();
			if (combine == null || combine.Length == 0)
			{
				return;
			}
			List<Vector3> verts = new List<Vector3>();
			List<Vector2> uvs = new List<Vector2>();
			List<int> tris = new List<int>();
			bool any = false;
			Bounds total = new Bounds();
			for (int i = 0; i < combine.Length; i++)
			{
				Matrix4x4 m = useMatrices ? combine[i].transform : Matrix4x4.identity;
				Mesh mesh = combine[i].mesh;
				Bounds local;
				if (!Object.IsNull(mesh) && mesh.HasGeometry)
				{
					int offset = verts.Count;
					for (int v = 0; v < mesh.m_Vertices.Length; v++)
					{
						verts.Add(m.MultiplyPoint3x4(mesh.m_Vertices[v]));
						uvs.Add(v < mesh.m_UV.Length ? mesh.m_UV[v] : Vector2.zero);
					}
					for (int t = 0; t < mesh.m_Triangles.Length; t++)
					{
						tris.Add(mesh.m_Triangles[t] + offset);
					}
					local = mesh.bounds;
				}
				else
				{
					local = new Bounds(Vector3.zero, Vector3.one);
				}
				Bounds b = TransformBounds(local, m);
				if (!any)
				{
					total = b;
					any = true;
				}
				else
				{
					total.Encapsulate(b);
				}
			}
			m_Vertices = verts.ToArray();
			m_UV = uvs.ToArray();
			m_Triangles = tris.ToArray();
			bounds = total;
		}

		/// <summary>The axis-aligned box around the eight corners of b moved by m.</summary>
		internal static Bounds TransformBounds(Bounds b, Matrix4x4 m)
		{
			Vector3 c = b.center;
			Vector3 e = b.extents;
			Bounds result = new Bounds(m.MultiplyPoint3x4(c), Vector3.zero);
			for (int i = 0; i < 8; i++)
			{
				Vector3 corner = new Vector3(
					c.x + ((i & 1) != 0 ? e.x : -e.x),
					c.y + ((i & 2) != 0 ? e.y : -e.y),
					c.z + ((i & 4) != 0 ? e.z : -e.z));
				result.Encapsulate(m.MultiplyPoint3x4(corner));
			}
			return result;
		}
	}

	public class MeshFilter : Component
	{
		public Mesh sharedMesh { get { return null; } }
	}
}
