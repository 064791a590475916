// Stand-in for the engine's object model (UnityEngine.Object, GameObject, Component, Behaviour,
// MonoBehaviour, Transform): names, destroyed-is-null, components, hierarchy and activation.
// The life cycle, clock, scenes and cloning live in CoreEngine.cs and CoreClone.cs.
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace UnityEngine
{
	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	public class Object
	{
		static int s_NextId;
		internal int m_InstanceID;
		internal bool m_Destroyed;
		internal bool m_IsAsset;
		internal string m_Name = "";

		public Object()
		{
			m_InstanceID = ++s_NextId;
			m_IsAsset = Engine.s_AssetDepth > 0;
		}

		internal void NewIdentity()
		{
			m_InstanceID = ++s_NextId;
			m_Destroyed = false;
			m_IsAsset = Engine.s_AssetDepth > 0;
		}

		internal static bool IsNull(Object o)
		{
			return (object)o == null || o.m_Destroyed;
		}

		public virtual string name { get { return m_Name; } set { m_Name = value; } }
		public int GetInstanceID() { return m_InstanceID; }
		public override string ToString() { return name + " (" + GetType().FullName + ")"; }
		internal object CloneMemberwise() { return MemberwiseClone(); }

		public static implicit operator bool(UnityEngine.Object exists) { return !IsNull(exists); }
		public static bool operator ==(UnityEngine.Object x, UnityEngine.Object y)
		{
			bool xn = IsNull(x), yn = IsNull(y);
			if (xn || yn)
				return xn && yn;
			return ReferenceEquals(x, y);
		}
		public static bool operator !=(UnityEngine.Object x, UnityEngine.Object y) { return !(x == y); }
		public override bool Equals(object other)
		{
			if (other != null && !(other is Object))
				return false;
			return this == (Object)other;
		}
		public override int GetHashCode() { return m_InstanceID; }

		public static void Destroy(UnityEngine.Object obj) { Engine.DestroyLater(obj, 0f); }
		public static void Destroy(UnityEngine.Object obj, float t) { Engine.DestroyLater(obj, t); }
		public static void DestroyImmediate(UnityEngine.Object obj) { Engine.DestroyNow(obj); }
		/// <summary>
		/// The allowDestroyingAssets argument is ignored here, so this overload destroys the object
		/// just like the one-argument form. Unity instead refuses to destroy an asset unless this
		/// flag is true, and logs an error.
		/// </summary>
		public static void DestroyImmediate(UnityEngine.Object obj, bool allowDestroyingAssets) { Engine.DestroyNow(obj); }
		public static UnityEngine.Object Instantiate(UnityEngine.Object original) { return Engine.Clone(original, false, default(Vector3), default(Quaternion)); }
		public static UnityEngine.Object Instantiate(UnityEngine.Object original, Vector3 position, Quaternion rotation) { return Engine.Clone(original, true, position, rotation); }

		public static T FindObjectOfType<T>() where T : UnityEngine.Object
		{
			List<T> all = Engine.FindAll<T>(true);
			return all.Count > 0 ? all[0] : null;
		}
		public static T[] FindObjectsOfType<T>() where T : UnityEngine.Object { return Engine.FindAll<T>(false).ToArray(); }

		public static void DontDestroyOnLoad(UnityEngine.Object target)
		{
			GameObject go = target as GameObject;
			if ((object)go == null && target is Component)
				go = ((Component)target).m_GameObject;
			if (!IsNull(go))
				go.transform.root.gameObject.m_DontDestroy = true;
		}
	}

	public class GameObject : UnityEngine.Object
	{
		internal List<Component> m_Components = new List<Component>();
		internal Transform m_Transform;
		internal bool m_ActiveSelf = true;
		internal bool m_DontDestroy;
		internal bool m_Destroying;
		string m_Tag = "Untagged";

		public GameObject() : this("New Game Object") { }
		public GameObject(string name)
		{
			m_Name = name;
			Engine.RegisterObject(this);
			m_Transform = new Transform();
			Engine.Attach(this, m_Transform);
		}

		public Transform transform { get { return m_Transform; } }
		public GameObject gameObject { get { return this; } }
		/// <summary>
		/// Any int is accepted as a layer in this stub. Unity only allows layers in the range 0 to
		/// 31 and logs an error for any other value.
		/// </summary>
		public int layer { get; set; }
		/// <summary>
		/// Any string is accepted as a tag here. Unity rejects a tag that is not defined in the
		/// project's tag list and reports an error.
		/// </summary>
		public string tag { get { return m_Tag; } set { m_Tag = value; } }
		public bool activeSelf { get { return m_ActiveSelf; } }
		public bool activeInHierarchy
		{
			get
			{
				for (Transform t = m_Transform; (object)t != null; t = t.m_Parent)
				{
					if (!t.m_GameObject.m_ActiveSelf)
						return false;
				}
				return true;
			}
		}
		public Animation animation { get { return GetComponent<Animation>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public ParticleSystem particleSystem { get { return GetComponent<ParticleSystem>(); } }

		public void SetActive(bool value)
		{
			if (m_ActiveSelf == value || m_Destroyed)
				return;
			bool before = activeInHierarchy;
			m_ActiveSelf = value;
			Engine.HierarchyActiveChanged(this, before);
		}

		public static GameObject Find(string name) { return Engine.FindGameObject(name); }

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
		public Component AddComponent(System.Type componentType) { return Engine.AddComponent(this, componentType); }

		public Component GetComponent(System.Type type)
		{
			foreach (Component c in m_Components)
			{
				if (type.IsInstanceOfType(c) && !c.m_Destroyed)
					return c;
			}
			return null;
		}
		public T GetComponent<T>()
		{
			foreach (Component c in m_Components)
			{
				if (c is T && !c.m_Destroyed)
					return (T)(object)c;
			}
			return default(T);
		}
		public T[] GetComponents<T>()
		{
			List<T> list = new List<T>();
			foreach (Component c in m_Components)
			{
				if (c is T && !c.m_Destroyed)
					list.Add((T)(object)c);
			}
			return list.ToArray();
		}
		public T GetComponentInChildren<T>() { return GetComponentInChildren<T>(false); }
		public T GetComponentInChildren<T>(bool includeInactive)
		{
			T[] all = GetComponentsInChildren<T>(includeInactive);
			return all.Length > 0 ? all[0] : default(T);
		}
		public T[] GetComponentsInChildren<T>() { return GetComponentsInChildren<T>(false); }
		public T[] GetComponentsInChildren<T>(bool includeInactive)
		{
			List<T> list = new List<T>();
			CollectInChildren(this, includeInactive, list);
			return list.ToArray();
		}
		static void CollectInChildren<T>(GameObject go, bool includeInactive, List<T> list)
		{
			if (!includeInactive && !go.activeInHierarchy)
				return;
			foreach (Component c in go.m_Components)
			{
				if (c is T && !c.m_Destroyed)
					list.Add((T)(object)c);
			}
			foreach (Transform child in go.m_Transform.m_Children)
				CollectInChildren(child.m_GameObject, includeInactive, list);
		}

		public void SendMessage(string methodName, object value, SendMessageOptions options) { Engine.SendMessage(this, methodName, value, true, options); }
		public void SendMessage(string methodName, SendMessageOptions options) { Engine.SendMessage(this, methodName, null, false, options); }
	}

	public class Component : UnityEngine.Object
	{
		internal GameObject m_GameObject;
		internal bool m_Awoken;
		internal bool m_On;
		internal bool m_Started;
		internal bool m_InBatch;
		internal bool m_DestroyCalled;

		internal virtual bool EnabledSelf { get { return true; } }

		public override string name
		{
			get { return (object)m_GameObject != null ? m_GameObject.name : m_Name; }
			set
			{
				if ((object)m_GameObject != null)
					m_GameObject.name = value;
				else
					m_Name = value;
			}
		}
		public GameObject gameObject { get { return m_GameObject; } }
		public Transform transform { get { return (object)m_GameObject != null ? m_GameObject.m_Transform : null; } }
		public Animation animation { get { return GetComponent<Animation>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }
		public Camera camera { get { return GetComponent<Camera>(); } }
		public ParticleSystem particleSystem { get { return GetComponent<ParticleSystem>(); } }
		public T GetComponent<T>() { return m_GameObject.GetComponent<T>(); }
		public T[] GetComponents<T>() { return m_GameObject.GetComponents<T>(); }
		public T GetComponentInChildren<T>() { return m_GameObject.GetComponentInChildren<T>(); }
		public T[] GetComponentsInChildren<T>() { return m_GameObject.GetComponentsInChildren<T>(); }
		public T[] GetComponentsInChildren<T>(bool includeInactive) { return m_GameObject.GetComponentsInChildren<T>(includeInactive); }
	}

	public class Behaviour : Component
	{
		internal bool m_Enabled = true;
		internal override bool EnabledSelf { get { return m_Enabled; } }

		public bool enabled
		{
			get { return m_Enabled; }
			set
			{
				if (m_Enabled == value)
					return;
				m_Enabled = value;
				Engine.EnabledChanged(this);
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		public void Invoke(string methodName, float time) { Engine.AddInvoke(this, methodName, time, -1f); }
		public void InvokeRepeating(string methodName, float time, float repeatRate) { Engine.AddInvoke(this, methodName, time, repeatRate); }
		public void CancelInvoke(string methodName) { Engine.CancelInvoke(this, methodName); }
		public bool IsInvoking(string methodName) { return Engine.IsInvoking(this, methodName); }
		public Coroutine StartCoroutine(IEnumerator routine) { return Engine.StartCoroutine(this, routine); }
		public Coroutine StartCoroutine(string methodName) { return Engine.StartCoroutine(this, methodName, null, false); }
	}

	public class Transform : Component
	{
		internal Transform m_Parent;
		internal List<Transform> m_Children = new List<Transform>();
		internal Vector3 m_LocalPosition = new Vector3(0f, 0f, 0f);
		internal Quaternion m_LocalRotation = new Quaternion(0f, 0f, 0f, 1f);
		internal Vector3 m_LocalScale = new Vector3(1f, 1f, 1f);

		public Vector3 localPosition { get { return m_LocalPosition; } set { m_LocalPosition = value; } }
		public Quaternion localRotation { get { return m_LocalRotation; } set { m_LocalRotation = value; } }
		public Vector3 localScale { get { return m_LocalScale; } set { m_LocalScale = value; } }

		public Vector3 position
		{
			get { return (object)m_Parent == null ? m_LocalPosition : m_Parent.TransformPoint(m_LocalPosition); }
			set { m_LocalPosition = (object)m_Parent == null ? value : m_Parent.InverseTransformPoint(value); }
		}
		public Quaternion rotation
		{
			get { return (object)m_Parent == null ? m_LocalRotation : m_Parent.rotation * m_LocalRotation; }
			set { m_LocalRotation = (object)m_Parent == null ? value : Quaternion.Inverse(m_Parent.rotation) * value; }
		}
		public Vector3 eulerAngles { get { return rotation.eulerAngles; } }
		public Vector3 lossyScale { get { return (object)m_Parent == null ? m_LocalScale : Vector3.Scale(m_Parent.lossyScale, m_LocalScale); } }
		public Vector3 forward { get { return rotation * Vector3.forward; } }
		public Matrix4x4 localToWorldMatrix
		{
			get
			{
				Matrix4x4 local = Matrix4x4.TRS(m_LocalPosition, m_LocalRotation, m_LocalScale);
				return (object)m_Parent == null ? local : m_Parent.localToWorldMatrix * local;
			}
		}
		public Matrix4x4 worldToLocalMatrix { get { return localToWorldMatrix.inverse; } }

		public Transform parent { get { return m_Parent; } set { SetParent(value, true); } }
		public Transform root
		{
			get
			{
				Transform t = this;
				while ((object)t.m_Parent != null)
					t = t.m_Parent;
				return t;
			}
		}
		public int childCount { get { return m_Children.Count; } }
		/// <summary>
		/// An out-of-range index fails with the List indexer's ArgumentOutOfRangeException in this
		/// stub. Unity throws its own "Transform child out of bounds" exception instead.
		/// </summary>
		public Transform GetChild(int index) { return m_Children[index]; }
		public bool IsChildOf(Transform parent)
		{
			for (Transform t = this; (object)t != null; t = t.m_Parent)
			{
				if ((object)t == (object)parent)
					return true;
			}
			return false;
		}

		/// <summary>A direct child by name, or a "a/b/c" path of names; inactive children are found too.</summary>
		public Transform Find(string name)
		{
			Transform t = this;
			foreach (string seg in name.Split('/'))
			{
				if (seg.Length == 0)
					continue;
				Transform next = null;
				foreach (Transform c in t.m_Children)
				{
					if (c.m_GameObject.m_Name == seg)
					{
						next = c;
						break;
					}
				}
				if ((object)next == null)
					return null;
				t = next;
			}
			return t;
		}

		public Vector3 TransformPoint(Vector3 position)
		{
			Vector3 p = m_LocalPosition + m_LocalRotation * Vector3.Scale(m_LocalScale, position);
			return (object)m_Parent == null ? p : m_Parent.TransformPoint(p);
		}
		public Vector3 InverseTransformPoint(Vector3 position)
		{
			Vector3 p = (object)m_Parent == null ? position : m_Parent.InverseTransformPoint(position);
			p = Quaternion.Inverse(m_LocalRotation) * (p - m_LocalPosition);
			return new Vector3(Div(p.x, m_LocalScale.x), Div(p.y, m_LocalScale.y), Div(p.z, m_LocalScale.z));
		}
		static float Div(float a, float b) { return b == 0f ? 0f : a / b; }
		public Vector3 TransformDirection(Vector3 direction) { return rotation * direction; }
		public void Translate(Vector3 translation) { position = position + rotation * translation; }
		public void LookAt(Vector3 worldPosition) { LookAt(worldPosition, Vector3.up); }
		public void LookAt(Vector3 worldPosition, Vector3 worldUp)
		{
			Vector3 dir = worldPosition - position;
			if (dir.x != 0f || dir.y != 0f || dir.z != 0f)
				rotation = Quaternion.LookRotation(dir, worldUp);
		}

		public void SetParent(Transform parent, bool worldPositionStays)
		{
			if ((object)parent == (object)m_Parent || m_Destroyed)
				return;
			if ((object)parent != null && parent.IsChildOf(this))
			{
				Debug.LogError("Cannot make " + name + " a child of its own descendant " + parent.name);
				return;
			}
			Vector3 pos = default(Vector3), scale = default(Vector3);
			Quaternion rot = default(Quaternion);
			if (worldPositionStays)
			{
				pos = position;
				rot = rotation;
				scale = lossyScale;
			}
			GameObject go = m_GameObject;
			bool before = go.activeInHierarchy;
			if ((object)m_Parent != null)
				m_Parent.m_Children.Remove(this);
			m_Parent = parent;
			if ((object)parent != null)
				parent.m_Children.Add(this);
			if (worldPositionStays)
			{
				position = pos;
				rotation = rot;
				Vector3 ps = (object)parent == null ? new Vector3(1f, 1f, 1f) : parent.lossyScale;
				m_LocalScale = new Vector3(Div(scale.x, ps.x), Div(scale.y, ps.y), Div(scale.z, ps.z));
			}
			Engine.HierarchyActiveChanged(go, before);
		}
		public void DetachChildren()
		{
			foreach (Transform c in new List<Transform>(m_Children))
				c.SetParent(null, true);
		}
	}

	public class ScriptableObject : UnityEngine.Object
	{
	}

	public class TrackedReference
	{
		public static bool operator ==(TrackedReference x, TrackedReference y) { return ReferenceEquals(x, y); }
		public static bool operator !=(TrackedReference x, TrackedReference y) { return !ReferenceEquals(x, y); }
		public override bool Equals(object o) { return ReferenceEquals(this, o); }
		public override int GetHashCode() { return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this); }
		public static implicit operator bool(TrackedReference exists) { return (object)exists != null; }
	}

	public class YieldInstruction
	{
	}

	public class WaitForSeconds : UnityEngine.YieldInstruction
	{
		internal float m_Seconds;
		public WaitForSeconds(float seconds) { m_Seconds = seconds; }
	}

	public class AsyncOperation : UnityEngine.YieldInstruction
	{
		internal bool m_Done;
	}

	public class Coroutine : UnityEngine.YieldInstruction
	{
		internal MonoBehaviour m_Owner;
		internal IEnumerator m_Routine;
		internal bool m_Done;
		internal int m_LastFrame;
		internal double m_ResumeAt;
		internal object m_Wait;
	}

	[System.AttributeUsage(System.AttributeTargets.Class, AllowMultiple = true, Inherited = true)]
	public class RequireComponent : System.Attribute
	{
		internal System.Type[] m_Types;
		/// <summary>
		/// This stub only has the single-type constructor. Unity also offers constructors that take
		/// two or three required component types.
		/// </summary>
		public RequireComponent(System.Type requiredComponent) { m_Types = new System.Type[] { requiredComponent }; }
	}

	public class ExecuteInEditMode : System.Attribute
	{
	}

	public class SerializeField : System.Attribute
	{
	}

	public class HideInInspector : System.Attribute
	{
	}

	public class PropertyAttribute : System.Attribute
	{
	}

	public class HeaderAttribute : UnityEngine.PropertyAttribute
	{
		public HeaderAttribute(string header) { }
	}

	public class RangeAttribute : UnityEngine.PropertyAttribute
	{
		public RangeAttribute(float min, float max) { }
	}

	public class SpaceAttribute : UnityEngine.PropertyAttribute
	{
		public SpaceAttribute(float height) { }
	}

	public class TooltipAttribute : UnityEngine.PropertyAttribute
	{
		public TooltipAttribute(string tooltip) { }
	}
}
