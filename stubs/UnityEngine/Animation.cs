// Stand-in for the engine's animation (Animator with its state info, legacy Animation with AnimationState and AnimationClip): nothing is posed; states are names with a length whose time advances with the clock, and the host's animation events are sent as messages.
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace UnityEngine
{
	public enum WrapMode { Default = 0, Once = 1, Loop = 2, PingPong = 4, ClampForever = 8 }

	public struct AnimatorStateInfo
	{
		internal string m_Name;
		internal int m_Hash;
		internal float m_NormalizedTime;

		/// <summary>True for the state's name, or a "Layer.State" path ending in it.</summary>
		public bool IsName(string name)
		{
			if (m_Name == null || name == null)
			{
				return false;
			}
			return name == m_Name || name.EndsWith("." + m_Name);
		}

		/// <summary>Animator.StringToHash of the state's name (0 for a layer with no state).</summary>
		public int nameHash { get { return m_Hash; } }
		/// <summary>Time in the state / its length: the integer part counts the loops done (it keeps growing past 1 for a state that does not loop).</summary>
		public float normalizedTime { get { return m_NormalizedTime; } }
	}

	/// <summary>
	/// States by name per layer, each with a length in seconds; the first state added to a layer is
	/// where that layer starts. Play switches at once; CrossFade keeps the old state current for the
	/// transition (duration is a fraction of the old state's length, as in the engine) while the new
	/// one is "next". Time advances in Update by Time.deltaTime * speed. Events added by the host are
	/// sent with SendMessage when the state's time passes them.
	/// </summary>
	public class Animator : Behaviour
	{
		[System.Serializable]
		internal class StateDef
		{
			public string name;
			public int hash;
			public float length = 1f;
			public bool loop;
			public int layer;
			public string exit;
			public List<AnimationClip.EventDef> events = new List<AnimationClip.EventDef>();
		}

		internal class Playing
		{
			public StateDef def;
			public float time;
		}

		internal class Layer
		{
			public Playing current;
			public Playing next;
			public float transitionLeft;
			public float weight;
		}

		List<StateDef> m_States = new List<StateDef>();
		float m_Speed = 1f;
		Dictionary<string, float> m_Floats = new Dictionary<string, float>();
		Dictionary<string, int> m_Ints = new Dictionary<string, int>();
		Dictionary<int, float> m_Weights = new Dictionary<int, float>();
		List<Layer> m_Layers;
		int m_LayersOwner;

		/// <summary>A stable hash of a name (the one nameHash uses).</summary>
		public static int StringToHash(string name)
		{
			unchecked
			{
				uint h = 2166136261;
				if (name != null)
				{
					for (int i = 0; i < name.Length; i++)
					{
						h = (h ^ name[i]) * 16777619;
					}
				}
				int r = (int)h;
				return r == 0 || r == -1 ? 1 : r;
			}
		}

		/// <summary>Host-only (not engine API): declares a state on a layer with its length in seconds. The first state of a layer is where the layer starts.</summary>
		public void AddState(string name, float length, bool loop = false, int layer = 0)
		{
			StateDef def = FindDef(name, layer);
			if (def == null)
			{
				def = new StateDef();
				def.name = name;
				def.hash = StringToHash(name);
				def.layer = layer;
				m_States.Add(def);
			}
			def.length = length > 0f ? length : 1f;
			def.loop = loop;
			Layer l = GetLayer(layer);
			if (l != null && l.current == null)
			{
				l.current = new Playing();
				l.current.def = def;
			}
		}

		/// <summary>Host-only (not engine API): an animation event of a state: at `time` seconds into the state, gameObject.SendMessage(functionName[, stringParameter], DontRequireReceiver).</summary>
		public void AddEvent(string stateName, float time, string functionName, string stringParameter = null)
		{
			StateDef def = FindDef(stateName, -1);
			if (def == null)
			{
				AddState(stateName, 1f);
				def = FindDef(stateName, -1);
			}
			AnimationClip.EventDef e = new AnimationClip.EventDef();
			e.time = time;
			e.function = functionName;
			e.parameter = stringParameter;
			def.events.Add(e);
		}

		/// <summary>Host-only (not engine API): an exit-time transition: at its end the state fades into `to` over a tenth of its length.</summary>
		public void AddExit(string stateName, string to)
		{
			FindDef(stateName, -1).exit = to;
		}

		StateDef FindDef(string name, int layer)
		{
			for (int i = 0; i < m_States.Count; i++)
			{
				StateDef d = m_States[i];
				if ((layer < 0 || d.layer == layer) && (d.name == name || (name != null && name.EndsWith("." + d.name))))
				{
					return d;
				}
			}
			return null;
		}

		/// <summary>The layer count: one more than the highest layer given a state (at least 1).</summary>
		public int layerCount
		{
			get
			{
				int n = 1;
				for (int i = 0; i < m_States.Count; i++)
				{
					if (m_States[i].layer + 1 > n)
					{
						n = m_States[i].layer + 1;
					}
				}
				return n;
			}
		}

		List<Layer> Layers
		{
			get
			{
				if (m_Layers == null || m_LayersOwner != GetInstanceID())
				{
					// New animator, or a copy made by Instantiate: start every layer at its first state.
					m_LayersOwner = GetInstanceID();
					m_Layers = new List<Layer>();
				}
				while (m_Layers.Count < layerCount)
				{
					Layer l = new Layer();
					l.weight = m_Layers.Count == 0 ? 1f : 0f;
					int index = m_Layers.Count;
					for (int i = 0; i < m_States.Count; i++)
					{
						if (m_States[i].layer == index)
						{
							l.current = new Playing();
							l.current.def = m_States[i];
							break;
						}
					}
					m_Layers.Add(l);
				}
				return m_Layers;
			}
		}

		Layer GetLayer(int index)
		{
			List<Layer> layers = Layers;
			if (index < 0 || index >= layers.Count)
			{
				return null;
			}
			return layers[index];
		}

		/// <summary>0 pauses every layer.</summary>
		public float speed { get { return m_Speed; } set { m_Speed = value; } }

		public void SetLayerWeight(int layerIndex, float weight)
		{
			m_Weights[layerIndex] = weight;
		}

		public void SetInteger(string name, int value) { m_Ints[name] = value; }
		public void SetFloat(string name, float value) { m_Floats[name] = value; }

		/// <summary>The state's definition; for an unknown name the engine's warning, and null.</summary>
		StateDef Resolve(string stateName, ref int layer)
		{
			StateDef def = FindDef(stateName, layer);
			if (def == null && layer >= 0)
			{
				def = FindDef(stateName, -1);
				if (def != null && def.layer != layer)
				{
					def = null;
				}
			}
			if (def == null)
			{
				Debug.LogWarning("Animator.GotoState: State could not be found: " + stateName + " (" + name + ")");
				return null;
			}
			layer = def.layer;
			return def;
		}

		public void Play(string stateName)
		{
			Play(stateName, -1, float.NegativeInfinity);
		}

		/// <summary>Switches at once; normalizedTime (negative infinity: 0) sets where the state starts.</summary>
		public void Play(string stateName, int layer, float normalizedTime)
		{
			StateDef def = Resolve(stateName, ref layer);
			Layer l = def != null ? GetLayer(layer) : null;
			if (l == null)
			{
				return;
			}
			if (float.IsNegativeInfinity(normalizedTime) || float.IsNaN(normalizedTime))
			{
				normalizedTime = 0f;
			}
			l.current = new Playing();
			l.current.def = def;
			l.current.time = normalizedTime * def.length;
			l.next = null;
			l.transitionLeft = 0f;
		}

		public void CrossFade(string stateName, float transitionDuration)
		{
			CrossFade(stateName, transitionDuration, -1, float.NegativeInfinity);
		}

		/// <summary>The new state becomes "next" (IsInTransition true) for transitionDuration times the current state's length, then current.</summary>
		public void CrossFade(string stateName, float transitionDuration, int layer, float normalizedTime)
		{
			int resolved = layer;
			StateDef def = Resolve(stateName, ref resolved);
			Layer l = def != null ? GetLayer(resolved) : null;
			if (l == null)
			{
				return;
			}
			float seconds = l.current != null ? transitionDuration * l.current.def.length : 0f;
			if (l.current == null || seconds <= 0f)
			{
				Play(stateName, resolved, normalizedTime);
				return;
			}
			if (float.IsNegativeInfinity(normalizedTime) || float.IsNaN(normalizedTime))
			{
				normalizedTime = 0f;
			}
			l.next = new Playing();
			l.next.def = def;
			l.next.time = normalizedTime * def.length;
			l.transitionLeft = seconds;
		}

		public bool IsInTransition(int layerIndex)
		{
			Layer l = GetLayer(layerIndex);
			return l != null && l.next != null;
		}

		static AnimatorStateInfo Info(Playing p)
		{
			AnimatorStateInfo info = new AnimatorStateInfo();
			if (p != null)
			{
				info.m_Name = p.def.name;
				info.m_Hash = p.def.hash;
				info.m_NormalizedTime = p.time / p.def.length;
			}
			return info;
		}

		public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
		{
			Layer l = GetLayer(layerIndex);
			return Info(l != null ? l.current : null);
		}

		/// <summary>The state being faded to (an empty info, nameHash 0, when not in transition).</summary>
		public AnimatorStateInfo GetNextAnimatorStateInfo(int layerIndex)
		{
			Layer l = GetLayer(layerIndex);
			return Info(l != null ? l.next : null);
		}

		void Update()
		{
			float dt = Time.deltaTime * m_Speed;
			if (dt <= 0f)
			{
				return;
			}
			List<Layer> layers = Layers;
			for (int i = 0; i < layers.Count; i++)
			{
				Layer l = layers[i];
				Advance(l.current, dt);
				if (l.next != null)
				{
					Advance(l.next, dt);
					l.transitionLeft -= dt;
					if (l.transitionLeft <= 0f)
					{
						l.current = l.next;
						l.next = null;
						l.transitionLeft = 0f;
					}
				}
				else if (l.current != null && l.current.def.exit != null && l.current.time >= l.current.def.length)
				{
					CrossFade(l.current.def.exit, 0.1f, i, float.NegativeInfinity);
				}
			}
		}

		void Advance(Playing p, float dt)
		{
			if (p == null)
			{
				return;
			}
			float from = p.time;
			float to = from + dt;
			p.time = to;
			StateDef def = p.def;
			AnimationClip.SendEvents(this, def.events, def.length, def.loop, from, to);
		}
	}

	/// <summary>A clip: a name and a length in seconds (the host sets it; 1 by default).</summary>
	public class AnimationClip : UnityEngine.Object
	{
		[System.Serializable]
		internal class EventDef
		{
			public float time;
			public string function;
			public object parameter;
		}

		float m_Length = 1f;

		public float length { get { return m_Length; } set { m_Length = value; } }

		/// <summary>Sends owner's object each event whose time, in any cycle of a looping state (else the first), falls in [from, to); stops once owner is destroyed.</summary>
		internal static void SendEvents(Component owner, List<EventDef> events, float length, bool loop, float from, float to)
		{
			if (events.Count == 0)
			{
				return;
			}
			int firstCycle = loop ? (int)Mathf.Floor(from / length) : 0;
			int lastCycle = loop ? (int)Mathf.Floor(to / length) : 0;
			for (int cycle = firstCycle; cycle <= lastCycle; cycle++)
			{
				for (int e = 0; e < events.Count; e++)
				{
					EventDef ev = events[e];
					float at = cycle * length + ev.time;
					if (at >= from && at < to)
					{
						if (ev.parameter != null)
						{
							owner.gameObject.SendMessage(ev.function, ev.parameter, SendMessageOptions.DontRequireReceiver);
						}
						else
						{
							owner.gameObject.SendMessage(ev.function, SendMessageOptions.DontRequireReceiver);
						}
						if (Object.IsNull(owner) || !owner.gameObject)
						{
							return;
						}
					}
				}
			}
		}
	}

	/// <summary>One clip in an Animation: time (seconds; it keeps growing while a looping clip plays), speed, wrap mode, enabled (playing).</summary>
	public partial class AnimationState : UnityEngine.TrackedReference
	{
		internal Animation m_Owner;
		internal AnimationClip m_Clip;
		float m_Length = 1f;
		string m_Name;

		public bool enabled { get; set; }
		public float time { get; set; }
		public float speed { get; set; } = 1f;
		public WrapMode wrapMode { get; set; }

		public float length
		{
			get { return !Object.IsNull(m_Clip) ? m_Clip.length : m_Length; }
			set { m_Length = value; }
		}

		public string name { get { return m_Name; } set { m_Name = value; } }

		internal WrapMode EffectiveWrap
		{
			get
			{
				if (wrapMode != WrapMode.Default)
				{
					return wrapMode;
				}
				return !Object.IsNull(m_Owner) ? m_Owner.wrapMode : WrapMode.Default;
			}
		}
	}

	/// <summary>
	/// Legacy animation: clips by name. Play/CrossFade switch at once (other clips stop); Stop
	/// rewinds. A clip that does not loop stops and rewinds at its end (ClampForever holds there).
	/// Playing a name that was never added logs the engine's warning and plays nothing. Plays `clip`
	/// when it starts if playAutomatically.
	/// </summary>
	public class Animation : Behaviour, IEnumerable
	{
		List<AnimationState> m_States = new List<AnimationState>();
		int m_StatesOwner;
		AnimationClip m_Clip;
		WrapMode m_WrapMode = WrapMode.Default;
		bool m_PlayAutomatically = true;

		List<AnimationState> States
		{
			get
			{
				if (m_StatesOwner != GetInstanceID())
				{
					// New component, or a copy made by Instantiate: own copies of the states.
					m_StatesOwner = GetInstanceID();
					List<AnimationState> copy = new List<AnimationState>();
					if (m_States != null)
					{
						for (int i = 0; i < m_States.Count; i++)
						{
							AnimationState s = m_States[i];
							AnimationState n = new AnimationState();
							n.m_Owner = this;
							n.m_Clip = s.m_Clip;
							n.name = s.name;
							n.length = s.length;
							n.speed = s.speed;
							n.wrapMode = s.wrapMode;
							copy.Add(n);
						}
					}
					m_States = copy;
				}
				return m_States;
			}
		}

		/// <summary>The default clip (Play() plays it). Setting it also adds it under its name if missing.</summary>
		public AnimationClip clip
		{
			get { return m_Clip; }
			set
			{
				m_Clip = value;
				if (!Object.IsNull(value) && Find(value.name) == null)
				{
					AddClip(value, value.name);
				}
			}
		}

		public WrapMode wrapMode
		{
			get { return m_WrapMode; }
			set
			{
				// As in the engine, this sets the wrap mode of every state too.
				m_WrapMode = value;
				List<AnimationState> states = States;
				for (int i = 0; i < states.Count; i++)
				{
					states[i].wrapMode = value;
				}
			}
		}

		public bool isPlaying
		{
			get
			{
				List<AnimationState> states = States;
				for (int i = 0; i < states.Count; i++)
				{
					if (states[i].enabled)
					{
						return true;
					}
				}
				return false;
			}
		}

		AnimationState Find(string name)
		{
			List<AnimationState> states = States;
			for (int i = 0; i < states.Count; i++)
			{
				if (states[i].name == name)
				{
					return states[i];
				}
			}
			return null;
		}

		/// <summary>The state of that name; null when there is none.</summary>
		public AnimationState this[string name]
		{
			get { return Find(name); }
		}

		public void AddClip(AnimationClip clip, string newName)
		{
			AnimationState s = Find(newName);
			if (s == null)
			{
				s = new AnimationState();
				s.m_Owner = this;
				s.name = newName;
				States.Add(s);
			}
			s.m_Clip = clip;
			s.wrapMode = m_WrapMode;
		}

		AnimationState FindOrWarn(string animation)
		{
			AnimationState s = Find(animation);
			if (s == null)
			{
				Debug.LogWarning("The animation state " + animation + " could not be played because it couldn't be found! (" + name + ")");
			}
			return s;
		}

		public bool Play()
		{
			if (Object.IsNull(m_Clip))
			{
				return false;
			}
			return Play(m_Clip.name);
		}

		/// <summary>Plays the state, stopping the others; a state already playing goes on from where it is.</summary>
		public bool Play(string animation)
		{
			AnimationState s = FindOrWarn(animation);
			if (s == null)
			{
				return false;
			}
			List<AnimationState> states = States;
			for (int i = 0; i < states.Count; i++)
			{
				if (states[i] != s)
				{
					states[i].enabled = false;
					states[i].time = 0f;
				}
			}
			s.enabled = true;
			return true;
		}

		public void CrossFade(string animation)
		{
			CrossFade(animation, 0.3f);
		}

		/// <summary>Switches at once, keeping the state's time.</summary>
		public void CrossFade(string animation, float fadeLength)
		{
			AnimationState s = FindOrWarn(animation);
			if (s == null)
			{
				return;
			}
			List<AnimationState> states = States;
			for (int i = 0; i < states.Count; i++)
			{
				if (states[i] != s)
				{
					states[i].enabled = false;
				}
			}
			s.enabled = true;
		}

		public bool IsPlaying(string name)
		{
			AnimationState s = Find(name);
			return s != null && s.enabled;
		}

		/// <summary>Stops every state and rewinds it.</summary>
		public void Stop()
		{
			List<AnimationState> states = States;
			for (int i = 0; i < states.Count; i++)
			{
				states[i].enabled = false;
				states[i].time = 0f;
			}
		}

		public IEnumerator GetEnumerator()
		{
			return new List<AnimationState>(States).GetEnumerator();
		}

		void Start()
		{
			if (m_PlayAutomatically && !Object.IsNull(m_Clip) && !isPlaying)
			{
				Play();
			}
		}

		void Update()
		{
			float dt = Time.deltaTime;
			if (dt <= 0f)
			{
				return;
			}
			List<AnimationState> states = new List<AnimationState>(States);
			for (int i = 0; i < states.Count; i++)
			{
				AnimationState s = states[i];
				if (!s.enabled)
				{
					continue;
				}
				float from = s.time;
				float to = from + dt * s.speed;
				s.time = to;
				float length = s.length;
				WrapMode wrap = s.EffectiveWrap;
				bool loops = wrap == WrapMode.Loop || wrap == WrapMode.PingPong;
				if (loops)
				{
					continue;
				}
				if (wrap == WrapMode.ClampForever)
				{
					s.time = Mathf.Clamp(s.time, 0f, length);
					continue;
				}
				if ((s.speed > 0f && s.time >= length) || (s.speed < 0f && s.time <= 0f))
				{
					s.enabled = false;
					s.time = 0f;
				}
			}
		}
	}
}
