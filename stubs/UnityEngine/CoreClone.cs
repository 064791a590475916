// Stand-in for the engine's Instantiate: clones an object tree with its components, copying what
// the engine would serialize for the game's own scripts (all fields for stand-in components), and
// points references into the source tree at their copies.
#pragma warning disable SYSLIB0050 // IsSerializable/IsNotSerialized read the [Serializable]/[NonSerialized] marks the engine honours
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;
using UnityEngine;

namespace UnityEngine
{
	internal static partial class Engine
	{
		const BindingFlags FieldFlags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
		static readonly Assembly s_Stubs = typeof(Object).Assembly;

		internal static Object Clone(Object original, bool place, Vector3 position, Quaternion rotation)
		{
			if (Object.IsNull(original))
				throw new System.ArgumentException("The Object you want to instantiate is null.");
			GameObject src = original as GameObject;
			if ((object)src == null && original is Component)
				src = ((Component)original).m_GameObject;
			if ((object)src == null)
			{
				// An object that is neither a GameObject nor a Component, such as a
				// ScriptableObject, gets a shallow memberwise copy here. That copy includes every
				// field, whether serialized or not, and shares any referenced objects. Unity
				// instead copies only the serialized data into the new instance.
				Object copy = (Object)original.CloneMemberwise();
				copy.NewIdentity();
				copy.m_Name = original.name + "(Clone)";
				return copy;
			}
			Object result = null;
			Build(() =>
			{
				Dictionary<Object, Object> map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
				List<Component> sources = new List<Component>();
				GameObject root = CloneTree(src, null, map, sources);
				root.m_Name = src.m_Name + "(Clone)";
				Transform rt = root.m_Transform;
				Transform st = src.m_Transform;
				if (place)
				{
					rt.m_LocalPosition = position;
					rt.m_LocalRotation = rotation;
				}
				else if ((object)st.m_Parent != null)
				{
					rt.m_LocalPosition = st.position;
					rt.m_LocalRotation = st.rotation;
				}
				foreach (Component sc in sources)
				{
					Component dc = (Component)map[sc];
					for (System.Type t = sc.GetType(); t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
						CopyFields(t, sc, dc, map, 0);
				}
				result = map[original];
			});
			return result;
		}

		static GameObject CloneTree(GameObject src, Transform parent, Dictionary<Object, Object> map, List<Component> sources)
		{
			GameObject go = new GameObject(src.m_Name);
			go.m_ActiveSelf = src.m_ActiveSelf;
			go.layer = src.layer;
			go.tag = src.tag;
			map[src] = go;
			Transform t = go.m_Transform;
			Transform s = src.m_Transform;
			map[s] = t;
			t.m_LocalPosition = s.m_LocalPosition;
			t.m_LocalRotation = s.m_LocalRotation;
			t.m_LocalScale = s.m_LocalScale;
			if ((object)parent != null)
			{
				t.m_Parent = parent;
				parent.m_Children.Add(t);
			}
			foreach (Component sc in src.m_Components)
			{
				if (sc is Transform || sc.m_Destroyed)
					continue;
				Component c;
				try
				{
					c = (Component)System.Activator.CreateInstance(sc.GetType(), true);
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
				if (sc is Behaviour)
					((Behaviour)c).m_Enabled = ((Behaviour)sc).m_Enabled;
				map[sc] = c;
				sources.Add(sc);
				AttachAlive(go, c);
			}
			foreach (Transform child in s.m_Children)
				CloneTree(child.m_GameObject, t, map, sources);
			return go;
		}

		/// <summary>Copies the fields declared by type: all of them for stand-in types, the serialized ones for the game's.</summary>
		static void CopyFields(System.Type type, object src, object dst, Dictionary<Object, Object> map, int depth)
		{
			bool standIn = type.Assembly == s_Stubs;
			foreach (FieldInfo f in type.GetFields(FieldFlags))
			{
				if (f.IsLiteral || (!standIn && !IsSerializedField(f)))
					continue;
				f.SetValue(dst, CopyValue(f.GetValue(src), map, depth));
			}
		}

		static bool IsSerializedField(FieldInfo f)
		{
			if (f.IsStatic || f.IsInitOnly || f.IsNotSerialized)
				return false;
			if (!f.IsPublic && !f.IsDefined(typeof(SerializeField), true))
				return false;
			return IsSerializableType(f.FieldType, true);
		}

		static bool IsSerializableType(System.Type t, bool allowCollection)
		{
			if (t.IsPrimitive || t.IsEnum || t == typeof(string) || typeof(Object).IsAssignableFrom(t))
				return true;
			if (t.IsArray)
				return allowCollection && t.GetArrayRank() == 1 && IsSerializableType(t.GetElementType(), false);
			if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
				return allowCollection && IsSerializableType(t.GetGenericArguments()[0], false);
			if (typeof(System.Delegate).IsAssignableFrom(t) || t.IsInterface || t.IsAbstract || t.IsGenericTypeDefinition || t.IsPointer)
				return false;
			if (t.Assembly == s_Stubs)
				return true;
			if (t.Assembly == typeof(object).Assembly)
				return false;
			return t.IsSerializable;
		}

		static object CopyValue(object v, Dictionary<Object, Object> map, int depth)
		{
			if (v == null)
				return null;
			Object o = v as Object;
			if ((object)o != null)
			{
				Object copy;
				return map.TryGetValue(o, out copy) ? copy : o;
			}
			System.Type t = v.GetType();
			// A value nested more than eight levels below the copied component is handed back as
			// the same instance rather than copied, so the clone shares it with the source.
			// Unity's serializer instead stops at a nesting depth of 10.
			if (t.IsPrimitive || t.IsEnum || v is string || v is decimal || depth > 8)
				return v;
			System.Delegate d = v as System.Delegate;
			if (d != null)
			{
				Object target = d.Target as Object;
				Object copy;
				if ((object)target != null && d.GetInvocationList().Length == 1 && map.TryGetValue(target, out copy))
					return System.Delegate.CreateDelegate(t, copy, d.Method, false) ?? d;
				return d;
			}
			if (t.IsValueType)
			{
				if (t.Assembly == typeof(object).Assembly || !HasReferenceFields(t))
					return v;
				object box = RuntimeHelpers.GetObjectValue(v);
				for (System.Type k = t; k != null && k != typeof(System.ValueType); k = k.BaseType)
					CopyFields(k, v, box, map, depth + 1);
				return box;
			}
			if (t.IsArray)
			{
				System.Array a = (System.Array)v;
				if (a.Rank != 1)
					return a.Clone();
				System.Array n = System.Array.CreateInstance(t.GetElementType(), a.Length);
				for (int i = 0; i < a.Length; i++)
					n.SetValue(CopyValue(a.GetValue(i), map, depth + 1), i);
				return n;
			}
			if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
			{
				IList n = (IList)System.Activator.CreateInstance(t);
				foreach (object item in (IList)v)
					n.Add(CopyValue(item, map, depth + 1));
				return n;
			}
			if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(Dictionary<,>))
			{
				IDictionary n = (IDictionary)System.Activator.CreateInstance(t);
				foreach (DictionaryEntry e in (IDictionary)v)
					n[CopyValue(e.Key, map, depth + 1)] = CopyValue(e.Value, map, depth + 1);
				return n;
			}
			if (t.IsSerializable && t.Assembly != typeof(object).Assembly && !t.Assembly.GetName().Name.StartsWith("System"))
			{
				object n;
				try
				{
					n = System.Activator.CreateInstance(t, true);
				}
				catch (System.Exception)
				{
					n = RuntimeHelpers.GetUninitializedObject(t);
				}
				for (System.Type k = t; k != null && k != typeof(object); k = k.BaseType)
					CopyFields(k, v, n, map, depth + 1);
				return n;
			}
			return v;
		}

		static Dictionary<System.Type, bool> s_RefFields = new Dictionary<System.Type, bool>();

		static bool HasReferenceFields(System.Type t)
		{
			bool has;
			if (s_RefFields.TryGetValue(t, out has))
				return has;
			s_RefFields[t] = false;
			foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
			{
				System.Type ft = f.FieldType;
				if (!ft.IsPrimitive && !ft.IsEnum && (!ft.IsValueType || HasReferenceFields(ft)))
				{
					has = true;
					break;
				}
			}
			s_RefFields[t] = has;
			return has;
		}
	}
}
