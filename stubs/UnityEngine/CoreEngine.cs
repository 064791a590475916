// Stand-in for the engine's player loop: the frame clock, the life cycle of components (Awake,
// OnEnable, Start, FixedUpdate, Update, LateUpdate, OnDisable, OnDestroy, called by name as the
// engine does), build batches, Destroy, Invoke, coroutines, SendMessage, Find and scene loads.
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

namespace UnityEngine
{
	internal static partial class Engine
	{
		/// <summary>
		/// Random is reseeded with this fixed value on every reset, so each run draws the same
		/// numbers, unlike Unity, which seeds its generator differently at each start.
		/// </summary>
		internal const int RandomSeed = 12345;
		const double Eps = 1e-5;

		internal static int s_AssetDepth;
		static int s_BatchDepth;
		static int s_Flushing;
		static bool s_InFrame;

		internal static List<GameObject> s_Objects = new List<GameObject>();
		static List<GameObject> s_AssetObjects = new List<GameObject>();
		static List<Component> s_Components = new List<Component>();
		static List<Component> s_BatchList = new List<Component>();

		internal static double s_Time;
		internal static double s_RealTime;
		internal static float s_DeltaTime = 1f / 30f;
		internal static int s_FrameCount;

		class InvokeEntry
		{
			public MonoBehaviour target;
			public string method;
			public double time;
			public float rate;
			public bool repeat;
			public long seq;
			public int frame = -1;
		}
		class PendingDestroy
		{
			public Object obj;
			public double time;
		}
		class PendingLoad
		{
			public string name;
			public bool additive;
			public AsyncOperation op;
			public int frame;
		}
		static List<InvokeEntry> s_Invokes = new List<InvokeEntry>();
		static long s_Seq;
		static List<Coroutine> s_Coroutines = new List<Coroutine>();
		static List<PendingDestroy> s_Destroys = new List<PendingDestroy>();
		static List<PendingLoad> s_Loads = new List<PendingLoad>();

		// ---- objects and components ----

		internal static void RegisterObject(GameObject go)
		{
			(go.m_IsAsset ? s_AssetObjects : s_Objects).Add(go);
		}

		internal static void Attach(GameObject go, Component c)
		{
			c.m_GameObject = go;
			c.m_IsAsset = go.m_IsAsset;
			go.m_Components.Add(c);
			if (!go.m_IsAsset)
				s_Components.Add(c);
		}

		/// <summary>Attaches a new component and starts its life cycle (now, after the batch, or when its object first becomes active).</summary>
		internal static void AttachAlive(GameObject go, Component c)
		{
			Attach(go, c);
			if (go.m_IsAsset)
				return;
			if (s_BatchDepth > 0)
			{
				c.m_InBatch = true;
				s_BatchList.Add(c);
			}
			else
				ActivateComponent(c);
		}

		internal static Component AddComponent(GameObject go, System.Type type)
		{
			if (Object.IsNull(go) || type == null)
				return null;
			if (typeof(Transform).IsAssignableFrom(type))
				return go.m_Transform;
			foreach (RequireComponent rc in type.GetCustomAttributes(typeof(RequireComponent), true))
			{
				foreach (System.Type t in rc.m_Types)
				{
					if (t != null && !t.IsAbstract && go.GetComponent(t) == null)
						AddComponent(go, t);
				}
			}
			Component c;
			try
			{
				c = (Component)System.Activator.CreateInstance(type, true);
			}
			catch (TargetInvocationException e)
			{
				throw e.InnerException;
			}
			AttachAlive(go, c);
			return c;
		}

		static void ActivateComponent(Component c)
		{
			if (c.m_Destroyed || c.m_IsAsset || c.m_InBatch || !c.m_GameObject.activeInHierarchy)
				return;
			if (!c.m_Awoken)
			{
				c.m_Awoken = true;
				Call(c, "Awake");
				if (c.m_Destroyed)
					return;
			}
			if (!c.m_On && c.EnabledSelf && c.m_GameObject.activeInHierarchy)
			{
				c.m_On = true;
				Call(c, "OnEnable");
			}
		}

		internal static void HierarchyActiveChanged(GameObject go, bool before)
		{
			bool after = go.activeInHierarchy;
			if (before == after || go.m_IsAsset)
				return;
			if (after)
				ActivateTree(go);
			else
			{
				DeactivateTree(go);
				foreach (Coroutine co in s_Coroutines)
				{
					if (!Object.IsNull(co.m_Owner) && !co.m_Owner.m_GameObject.activeInHierarchy)
						co.m_Done = true;
				}
			}
		}

		static void ActivateTree(GameObject go)
		{
			if (go.m_Destroyed || !go.activeInHierarchy)
				return;
			foreach (Component c in go.m_Components.ToArray())
				ActivateComponent(c);
			foreach (Transform child in go.m_Transform.m_Children.ToArray())
				ActivateTree(child.m_GameObject);
		}

		static void DeactivateTree(GameObject go)
		{
			foreach (Component c in go.m_Components.ToArray())
			{
				if (c.m_On && !go.activeInHierarchy)
				{
					c.m_On = false;
					Call(c, "OnDisable");
				}
			}
			foreach (Transform child in go.m_Transform.m_Children.ToArray())
				DeactivateTree(child.m_GameObject);
		}

		internal static void EnabledChanged(Behaviour b)
		{
			if (b.m_Destroyed || b.m_IsAsset || b.m_InBatch || !b.m_Awoken || (object)b.m_GameObject == null)
				return;
			if (b.m_Enabled && !b.m_On && b.m_GameObject.activeInHierarchy)
			{
				b.m_On = true;
				Call(b, "OnEnable");
			}
			else if (!b.m_Enabled && b.m_On)
			{
				b.m_On = false;
				Call(b, "OnDisable");
			}
		}

		// ---- batches ----

		internal static void Build(System.Action builder)
		{
			s_BatchDepth++;
			try
			{
				builder();
			}
			finally
			{
				s_BatchDepth--;
				if (s_BatchDepth == 0)
					Flush();
			}
		}

		static void Flush()
		{
			s_Flushing++;
			try
			{
				while (s_BatchList.Count > 0)
				{
					List<Component> list = s_BatchList;
					s_BatchList = new List<Component>();
					foreach (Component c in list)
						c.m_InBatch = false;
					foreach (Component c in list)
						ActivateComponent(c);
				}
			}
			finally
			{
				s_Flushing--;
			}
		}

		internal static Object BuildAsset(System.Func<Object> builder)
		{
			s_AssetDepth++;
			try
			{
				return builder();
			}
			finally
			{
				s_AssetDepth--;
			}
		}

		// ---- calling methods by name ----

		static Dictionary<(System.Type, string, int), MethodInfo> s_Methods = new Dictionary<(System.Type, string, int), MethodInfo>();

		/// <summary>An instance method of that name and argument count, public or not, declared on the type or a base type.</summary>
		internal static MethodInfo FindMethod(System.Type type, string name, int argc)
		{
			(System.Type, string, int) key = (type, name, argc);
			MethodInfo found;
			if (s_Methods.TryGetValue(key, out found))
				return found;
			const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
			for (System.Type t = type; found == null && t != null && t != typeof(Object); t = t.BaseType)
			{
				foreach (MemberInfo mi in t.GetMember(name, MemberTypes.Method, flags))
				{
					MethodInfo m = (MethodInfo)mi;
					if (!m.IsGenericMethodDefinition && m.GetParameters().Length == argc)
					{
						found = m;
						break;
					}
				}
			}
			s_Methods[key] = found;
			return found;
		}

		static void Call(Component c, string name)
		{
			MethodInfo m = FindMethod(c.GetType(), name, 0);
			if (m != null)
			{
				object r = CallMethod(c, m, null);
				if (r is IEnumerator && c is MonoBehaviour && name == "Start")
					StartCoroutine((MonoBehaviour)c, (IEnumerator)r);
			}
		}

		static object CallMethod(object target, MethodInfo m, object[] args)
		{
			try
			{
				return m.Invoke(target, args);
			}
			catch (TargetInvocationException e)
			{
				Report(e.InnerException ?? e);
				return null;
			}
		}

		internal static void Report(System.Exception e)
		{
			EngineHost.Exceptions.Add(e);
			EngineHost.Print("[error] " + e.GetType().Name + ": " + e.Message + "\n" + e.StackTrace);
		}

		// ---- messages ----

		internal static bool Deliver(GameObject go, string name, object value, bool hasArg)
		{
			bool any = false;
			foreach (Component c in go.m_Components.ToArray())
			{
				if (c.m_Destroyed)
					continue;
				System.Type t = c.GetType();
				MethodInfo m = null;
				if (hasArg)
				{
					m = FindMethod(t, name, 1);
					if (m != null)
					{
						System.Type p = m.GetParameters()[0].ParameterType;
						if (value == null ? p.IsValueType : !p.IsInstanceOfType(value))
							m = null;
					}
				}
				if (m == null)
				{
					m = FindMethod(t, name, 0);
					if (m != null)
					{
						any = true;
						CallMethod(c, m, null);
					}
					continue;
				}
				any = true;
				CallMethod(c, m, new object[] { value });
			}
			return any;
		}

		internal static void NoReceiver(GameObject go, string name)
		{
			Debug.LogError("SendMessage " + name + " has no receiver! (" + go.name + ")");
		}

		internal static void SendMessage(GameObject go, string name, object value, bool hasArg, SendMessageOptions options)
		{
			if (Object.IsNull(go))
				return;
			bool any = go.activeInHierarchy && Deliver(go, name, value, hasArg);
			if (!any && options == SendMessageOptions.RequireReceiver)
				NoReceiver(go, name);
		}

		/// <summary>An application message (OnApplicationFocus, OnApplicationPause) to the scripts of every active object.</summary>
		internal static void SendToAll(string name, object value)
		{
			foreach (GameObject go in LiveObjects())
			{
				if (go.m_Transform.m_Parent == null)
					Broadcast(go, name, value, true);
			}
		}

		static bool Broadcast(GameObject go, string name, object value, bool hasArg)
		{
			if (go.m_Destroyed || !go.activeInHierarchy)
				return false;
			bool any = Deliver(go, name, value, hasArg);
			foreach (Transform child in go.m_Transform.m_Children.ToArray())
				any |= Broadcast(child.m_GameObject, name, value, hasArg);
			return any;
		}

		// ---- invokes ----

		internal static void AddInvoke(MonoBehaviour mb, string name, float delay, float rate)
		{
			if (Object.IsNull(mb))
				return;
			InvokeEntry e = new InvokeEntry();
			e.target = mb;
			e.method = name;
			e.time = s_Time + System.Math.Max(0f, delay);
			e.rate = rate;
			e.repeat = rate >= 0f;
			e.seq = ++s_Seq;
			s_Invokes.Add(e);
		}

		internal static void CancelInvoke(MonoBehaviour mb, string name)
		{
			s_Invokes.RemoveAll(e => (object)e.target == (object)mb && (name == null || e.method == name));
		}

		internal static bool IsInvoking(MonoBehaviour mb, string name)
		{
			return s_Invokes.Exists(e => (object)e.target == (object)mb && (name == null || e.method == name));
		}

		static void RunInvokes()
		{
			for (int guard = 0; guard < 100000; guard++)
			{
				InvokeEntry best = null;
				foreach (InvokeEntry e in s_Invokes)
				{
					if (e.time <= s_Time + Eps && e.frame != s_FrameCount && (best == null || e.time < best.time || (e.time == best.time && e.seq < best.seq)))
						best = e;
				}
				if (best == null)
					return;
				if (Object.IsNull(best.target))
				{
					s_Invokes.Remove(best);
					continue;
				}
				if (!best.repeat)
					s_Invokes.Remove(best);
				else if (best.rate > 0f)
					best.time += best.rate;
				else
					best.frame = s_FrameCount;
				MethodInfo m = FindMethod(best.target.GetType(), best.method, 0);
				if (m == null)
				{
					s_Invokes.Remove(best);
					Debug.LogError("Trying to Invoke method: " + best.target.GetType().Name + "." + best.method + " couldn't be called.");
					continue;
				}
				CallMethod(best.target, m, null);
			}
		}

		// ---- coroutines ----

		internal static Coroutine StartCoroutine(MonoBehaviour mb, IEnumerator routine)
		{
			if (Object.IsNull(mb) || routine == null)
				return null;
			if (!mb.m_GameObject.activeInHierarchy)
			{
				Debug.LogError("Coroutine couldn't be started because the the game object '" + mb.name + "' is inactive!");
				return null;
			}
			Coroutine co = new Coroutine();
			co.m_Owner = mb;
			co.m_Routine = routine;
			s_Coroutines.Add(co);
			Step(co);
			return co;
		}

		internal static Coroutine StartCoroutine(MonoBehaviour mb, string name, object value, bool hasArg)
		{
			if (Object.IsNull(mb))
				return null;
			MethodInfo m = hasArg ? FindMethod(mb.GetType(), name, 1) : null;
			object[] args = m != null ? new object[] { value } : null;
			if (m == null)
				m = FindMethod(mb.GetType(), name, 0);
			if (m == null || !typeof(IEnumerator).IsAssignableFrom(m.ReturnType))
			{
				Debug.LogError("Coroutine '" + name + "' couldn't be started!");
				return null;
			}
			return StartCoroutine(mb, (IEnumerator)CallMethod(mb, m, args));
		}

		static void Step(Coroutine co)
		{
			co.m_LastFrame = s_FrameCount;
			bool more;
			try
			{
				more = co.m_Routine.MoveNext();
			}
			catch (System.Exception e)
			{
				Report(e);
				more = false;
			}
			if (!more || co.m_Done)
			{
				co.m_Done = true;
				// a coroutine waiting for this one goes on at once, as in the engine
				foreach (Coroutine waiter in s_Coroutines.ToArray())
				{
					if (waiter.m_Wait == co && !waiter.m_Done && !Object.IsNull(waiter.m_Owner) && waiter.m_Owner.m_GameObject.activeInHierarchy)
						Step(waiter);
				}
				return;
			}
			object y = co.m_Routine.Current;
			co.m_Wait = null;
			co.m_ResumeAt = 0;
			// Only WaitForSeconds, AsyncOperation, Coroutine and nested IEnumerator yields wait on
			// a condition. Any other yielded value resumes on the next frame, so WaitForEndOfFrame
			// also waits a whole frame here, while Unity resumes it later in the same frame.
			if (y is WaitForSeconds)
				co.m_ResumeAt = s_Time + ((WaitForSeconds)y).m_Seconds;
			else if (y is AsyncOperation || y is Coroutine)
				co.m_Wait = y;
			else if (y is IEnumerator)
				co.m_Wait = StartCoroutine(co.m_Owner, (IEnumerator)y);
		}

		static void RunCoroutines()
		{
			foreach (Coroutine co in s_Coroutines.ToArray())
			{
				if (co.m_Done)
					continue;
				if (Object.IsNull(co.m_Owner) || !co.m_Owner.m_GameObject.activeInHierarchy)
				{
					co.m_Done = true;
					continue;
				}
				if (co.m_LastFrame >= s_FrameCount || s_Time + Eps < co.m_ResumeAt)
					continue;
				if ((co.m_Wait is AsyncOperation && !((AsyncOperation)co.m_Wait).m_Done) || (co.m_Wait is Coroutine && !((Coroutine)co.m_Wait).m_Done))
					continue;
				Step(co);
			}
			s_Coroutines.RemoveAll(c => c.m_Done);
		}

		// ---- destroy ----

		internal static void DestroyLater(Object obj, float delay)
		{
			if (Object.IsNull(obj))
				return;
			PendingDestroy d = new PendingDestroy();
			d.obj = obj;
			d.time = s_Time + System.Math.Max(0f, delay);
			s_Destroys.Add(d);
		}

		internal static void DestroyNow(Object obj)
		{
			if (Object.IsNull(obj))
				return;
			if (obj is GameObject)
				DestroyGameObject((GameObject)obj);
			else if (obj is Transform)
				Debug.LogError("Destroying the transform component is not allowed.");
			else if (obj is Component)
			{
				Component c = (Component)obj;
				if (c.m_DestroyCalled)
					return;
				c.m_DestroyCalled = true;
				if (c.m_On)
				{
					c.m_On = false;
					Call(c, "OnDisable");
				}
				if (c.m_Awoken)
					Call(c, "OnDestroy");
				c.m_Destroyed = true;
				c.m_GameObject.m_Components.Remove(c);
			}
			else
				obj.m_Destroyed = true;
		}

		static void CollectTree(GameObject go, List<GameObject> list)
		{
			list.Add(go);
			foreach (Transform child in go.m_Transform.m_Children)
				CollectTree(child.m_GameObject, list);
		}

		static void DestroyGameObject(GameObject go)
		{
			if (go.m_Destroying)
				return;
			List<GameObject> tree = new List<GameObject>();
			CollectTree(go, tree);
			foreach (GameObject o in tree)
				o.m_Destroying = true;
			foreach (GameObject o in tree)
			{
				foreach (Component c in o.m_Components.ToArray())
				{
					if (c.m_On)
					{
						c.m_On = false;
						Call(c, "OnDisable");
					}
				}
			}
			foreach (GameObject o in tree)
			{
				foreach (Component c in o.m_Components.ToArray())
				{
					if (!c.m_DestroyCalled)
					{
						c.m_DestroyCalled = true;
						if (c.m_Awoken)
							Call(c, "OnDestroy");
					}
				}
			}
			foreach (GameObject o in tree)
			{
				foreach (Component c in o.m_Components)
					c.m_Destroyed = true;
				o.m_Destroyed = true;
			}
			Transform t = go.m_Transform;
			if ((object)t.m_Parent != null)
			{
				t.m_Parent.m_Children.Remove(t);
				t.m_Parent = null;
			}
		}

		static void RunDestroys()
		{
			for (int i = 0; i < s_Destroys.Count; i++)
			{
				PendingDestroy d = s_Destroys[i];
				if (d.time <= s_Time + Eps)
				{
					s_Destroys.RemoveAt(i--);
					DestroyNow(d.obj);
				}
			}
		}

		static void Compact()
		{
			s_Objects.RemoveAll(o => o.m_Destroyed);
			s_Components.RemoveAll(c => c.m_Destroyed);
		}

		// ---- finding ----

		internal static GameObject FindGameObject(string name)
		{
			if (name == null)
				return null;
			bool rooted = name.StartsWith("/");
			List<string> segs = new List<string>();
			foreach (string s in name.Split('/'))
			{
				if (s.Length > 0)
					segs.Add(s);
			}
			if (segs.Count == 0)
				return null;
			foreach (GameObject go in s_Objects)
			{
				if (!go.m_Destroyed && go.activeInHierarchy && MatchPath(go.m_Transform, segs, rooted))
					return go;
			}
			return null;
		}

		static bool MatchPath(Transform t, List<string> segs, bool rooted)
		{
			for (int i = segs.Count - 1; i >= 0; i--)
			{
				if ((object)t == null || t.m_GameObject.m_Name != segs[i])
					return false;
				t = t.m_Parent;
			}
			return !rooted || (object)t == null;
		}

		internal static List<T> FindAll<T>(bool firstOnly) where T : Object
		{
			List<T> list = new List<T>();
			foreach (GameObject go in s_Objects)
			{
				if (go.m_Destroyed || !go.activeInHierarchy)
					continue;
				if (go is T)
					list.Add((T)(Object)go);
				foreach (Component c in go.m_Components)
				{
					if (c is T && !c.m_Destroyed)
						list.Add((T)(Object)c);
				}
				if (firstOnly && list.Count > 0)
					break;
			}
			return list;
		}

		internal static List<GameObject> LiveObjects()
		{
			return s_Objects.FindAll(o => !o.m_Destroyed);
		}

		// ---- scenes ----

		internal static void RequestLoad(string name, bool additive, AsyncOperation op)
		{
			// Outside a frame or batch, a synchronous load builds the new scene at once, while
			// Unity defers it to the end of the frame. Inside a frame it waits for RunLoads after
			// LateUpdate.
			if (op == null && !s_InFrame && s_BatchDepth == 0 && s_Flushing == 0)
			{
				LoadNow(name, additive);
				return;
			}
			PendingLoad l = new PendingLoad();
			l.name = name;
			l.additive = additive;
			l.op = op;
			// An async load is due on the next frame. It is built whole there and only then marked
			// done, with no partial progress in between.
			l.frame = s_FrameCount + (op != null ? 1 : 0);
			s_Loads.Add(l);
		}

		internal static void LoadNow(string name, bool additive)
		{
			if (!additive)
			{
				foreach (GameObject go in s_Objects.ToArray())
				{
					if (!go.m_Destroyed && (object)go.m_Transform.m_Parent == null && !go.m_DontDestroy)
						DestroyGameObject(go);
				}
				Compact();
			}
			EngineHost.LoadedScenes.Add(name);
			EngineHost.Print("[scene] " + name);
			System.Action builder;
			if (EngineHost.Scenes.TryGetValue(name, out builder))
				Build(builder);
		}

		static void RunLoads()
		{
			List<PendingLoad> due = s_Loads.FindAll(l => l.frame <= s_FrameCount);
			s_Loads.RemoveAll(l => l.frame <= s_FrameCount);
			foreach (PendingLoad l in due)
			{
				LoadNow(l.name, l.additive);
				if (l.op != null)
					l.op.m_Done = true;
			}
		}

		// ---- the frame ----

		static void CallAll(string name)
		{
			foreach (Component c in s_Components.ToArray())
			{
				if (c.m_On && c.m_Started && !c.m_Destroyed)
					Call(c, name);
			}
		}

		internal static void Frame()
		{
			if (s_InFrame)
				return;
			s_InFrame = true;
			try
			{
				s_FrameCount++;
				Input.s_Keys.Clear();
				Input.s_Keys.UnionWith(Input.s_Pending);
				Input.s_Pending.Clear();
				// deltaTime is the host's fixed frame step times timeScale, not measured wall time
				// as in Unity, so every frame advances the clock by the same amount.
				s_DeltaTime = EngineHost.FrameTime * Time.timeScale;
				s_Time += s_DeltaTime;
				s_RealTime += EngineHost.FrameTime;
				for (int pass = 0; pass < 10; pass++)
				{
					bool any = false;
					foreach (Component c in s_Components.ToArray())
					{
						if (c.m_On && !c.m_Started && !c.m_Destroyed)
						{
							c.m_Started = true;
							any = true;
							Call(c, "Start");
						}
					}
					if (!any)
						break;
				}
				// FixedUpdate runs exactly once per frame here, on the same step as Update. Unity
				// runs it on its own fixed timestep, zero or more times per frame.
				CallAll("FixedUpdate");
				CallAll("Update");
				RunInvokes();
				RunCoroutines();
				try
				{
					EngineHost.RaiseTweenUpdate(s_DeltaTime);
				}
				catch (System.Exception e)
				{
					Report(e);
				}
				CallAll("LateUpdate");
				RunDestroys();
				RunLoads();
				Compact();
			}
			finally
			{
				Input.s_Keys.Clear();
				Input.AgeTouches();
				s_InFrame = false;
			}
		}

		internal static bool InFrame { get { return s_InFrame; } }

		internal static void Reset()
		{
			foreach (GameObject go in s_Objects)
				MarkDestroyed(go);
			foreach (GameObject go in s_AssetObjects)
				MarkDestroyed(go);
			foreach (Object o in Resources.s_Art.Values)
				o.m_Destroyed = true;
			foreach (Object o in Resources.s_Assets.Values)
				o.m_Destroyed = true;
			Resources.s_Art.Clear();
			Resources.s_Assets.Clear();
			s_Objects.Clear();
			s_AssetObjects.Clear();
			s_Components.Clear();
			s_BatchList.Clear();
			s_Invokes.Clear();
			s_Coroutines.Clear();
			s_Destroys.Clear();
			s_Loads.Clear();
			s_AssetDepth = 0;
			s_BatchDepth = 0;
			s_Flushing = 0;
			s_InFrame = false;
			s_Time = 0;
			s_RealTime = 0;
			s_FrameCount = 0;
			s_DeltaTime = EngineHost.FrameTime;
			Time.timeScale = 1f;
			Time.fixedDeltaTime = 0.02f;
			Input.s_Keys.Clear();
			Input.s_Pending.Clear();
			Input.s_Touches.Clear();
			Application.targetFrameRate = -1;
			Screen.width = 1024;
			Screen.height = 768;
			GUI.skin = null;
			Random.s_Random = new System.Random(RandomSeed);
		}

		static void MarkDestroyed(GameObject go)
		{
			foreach (Component c in go.m_Components)
				c.m_Destroyed = true;
			go.m_Destroyed = true;
		}
	}
}
