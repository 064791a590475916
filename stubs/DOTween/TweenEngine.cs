// Stand-in support shared by the DOTween and HOTween stand-ins (internal only, no library API):
// the clock-driven tween runner, timing, loops, sequences, easing and value channels.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;
using UnityEngine;

namespace TweenStandIn
{
	internal delegate float EaseFunc(float t);

	/// <summary>Easing curves over 0..1 (input and output).</summary>
	internal static class Eases
	{
		const float C1 = 1.70158f;
		const float C2 = C1 * 1.525f;
		const float C3 = C1 + 1f;

		public static float Linear(float t)
		{
			return t;
		}

		public static float OutQuad(float t)
		{
			return 1f - (1f - t) * (1f - t);
		}

		public static float InOutSine(float t)
		{
			return -(MathF.Cos(MathF.PI * t) - 1f) / 2f;
		}

		public static float InBack(float t)
		{
			return C3 * t * t * t - C1 * t * t;
		}

		public static float OutBack(float t)
		{
			float u = t - 1f;
			return 1f + C3 * u * u * u + C1 * u * u;
		}

		public static float InOutBack(float t)
		{
			if (t < 0.5f)
			{
				float a = 2f * t;
				return a * a * ((C2 + 1f) * a - C2) / 2f;
			}
			float b = 2f * t - 2f;
			return (b * b * ((C2 + 1f) * b + C2) + 2f) / 2f;
		}
	}

	/// <summary>One tweened value: reads its start when the tween starts, then follows the eased progress.</summary>
	internal interface IChannel
	{
		void Startup(bool relative);
		void Apply(float p, bool atEnd);
	}

	internal sealed class Channel<T> : IChannel
	{
		readonly Func<T> mGet;
		readonly Action<T> mSet;
		readonly T mValue;
		readonly bool mRelative;
		readonly Func<T, T, float, T> mLerp;
		readonly Func<T, T, T> mAdd;
		T mStart;
		T mEnd;

		public Channel(Func<T> get, Action<T> set, T value, bool relative, Func<T, T, float, T> lerp, Func<T, T, T> add)
		{
			mGet = get;
			mSet = set;
			mValue = value;
			mRelative = relative;
			mLerp = lerp;
			mAdd = add;
		}

		public void Startup(bool relative)
		{
			mStart = mGet();
			mEnd = (relative || mRelative) && mAdd != null ? mAdd(mStart, mValue) : mValue;
		}

		public void Apply(float p, bool atEnd)
		{
			mSet(atEnd ? mEnd : mLerp(mStart, mEnd, p));
		}
	}

	/// <summary>Interpolation and addition of the value types the tweens move.</summary>
	internal static class Values
	{
		public static float LerpFloat(float a, float b, float t)
		{
			return a + (b - a) * t;
		}

		public static float AddFloat(float a, float b)
		{
			return a + b;
		}

		public static int LerpInt(int a, int b, float t)
		{
			return (int)Math.Round(a + (b - a) * (double)t);
		}

		public static int AddInt(int a, int b)
		{
			return a + b;
		}

		public static Vector3 LerpVector3(Vector3 a, Vector3 b, float t)
		{
			return new Vector3(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
		}

		public static Vector3 AddVector3(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector2 LerpVector2(Vector2 a, Vector2 b, float t)
		{
			return new Vector2(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t);
		}

		public static Vector2 AddVector2(Vector2 a, Vector2 b)
		{
			return new Vector2(a.x + b.x, a.y + b.y);
		}

		public static Color LerpColor(Color a, Color b, float t)
		{
			return Color.Lerp(a, b, t);
		}

		public static Quaternion AddQuaternion(Quaternion a, Quaternion b)
		{
			return a * b;
		}

		/// <summary>Spherical interpolation, worked out from the rotation's effect on the axes.</summary>
		public static Quaternion SlerpQuaternion(Quaternion a, Quaternion b, float t)
		{
			float[] qa = Components(a);
			float[] qb = Components(b);
			float dot = qa[0] * qb[0] + qa[1] * qb[1] + qa[2] * qb[2] + qa[3] * qb[3];
			if (dot < 0f)
			{
				dot = -dot;
				for (int i = 0; i < 4; i++)
				{
					qb[i] = -qb[i];
				}
			}
			float wa;
			float wb;
			if (dot > 0.9995f)
			{
				wa = 1f - t;
				wb = t;
			}
			else
			{
				float theta = MathF.Acos(Math.Min(1f, dot));
				float s = MathF.Sin(theta);
				wa = MathF.Sin((1f - t) * theta) / s;
				wb = MathF.Sin(t * theta) / s;
			}
			float[] r = new float[4];
			float len = 0f;
			for (int i = 0; i < 4; i++)
			{
				r[i] = qa[i] * wa + qb[i] * wb;
				len += r[i] * r[i];
			}
			len = MathF.Sqrt(len);
			if (len < 1e-6f)
			{
				return b;
			}
			return new Quaternion(r[0] / len, r[1] / len, r[2] / len, r[3] / len);
		}

		/// <summary>x, y, z, w of a rotation, from where it turns the three axes.</summary>
		static float[] Components(Quaternion q)
		{
			Vector3 r = q * new Vector3(1f, 0f, 0f);
			Vector3 u = q * new Vector3(0f, 1f, 0f);
			Vector3 f = q * new Vector3(0f, 0f, 1f);
			float m00 = r.x, m10 = r.y, m20 = r.z;
			float m01 = u.x, m11 = u.y, m21 = u.z;
			float m02 = f.x, m12 = f.y, m22 = f.z;
			float x, y, z, w;
			float trace = m00 + m11 + m22;
			if (trace > 0f)
			{
				float s = MathF.Sqrt(trace + 1f) * 2f;
				w = s / 4f;
				x = (m21 - m12) / s;
				y = (m02 - m20) / s;
				z = (m10 - m01) / s;
			}
			else if (m00 > m11 && m00 > m22)
			{
				float s = MathF.Sqrt(1f + m00 - m11 - m22) * 2f;
				w = (m21 - m12) / s;
				x = s / 4f;
				y = (m01 + m10) / s;
				z = (m02 + m20) / s;
			}
			else if (m11 > m22)
			{
				float s = MathF.Sqrt(1f + m11 - m00 - m22) * 2f;
				w = (m02 - m20) / s;
				x = (m01 + m10) / s;
				y = s / 4f;
				z = (m12 + m21) / s;
			}
			else
			{
				float s = MathF.Sqrt(1f + m22 - m00 - m11) * 2f;
				w = (m10 - m01) / s;
				x = (m02 + m20) / s;
				y = (m12 + m21) / s;
				z = s / 4f;
			}
			return new float[] { x, y, z, w };
		}

		/// <summary>A rotation to end on: an all-zero quaternion (an unset field) becomes the identity.</summary>
		public static Quaternion Usable(Quaternion q)
		{
			foreach (FieldInfo field in typeof(Quaternion).GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
			{
				if (field.FieldType == typeof(float) && (float)field.GetValue(q) != 0f)
				{
					return q;
				}
			}
			return new Quaternion(0f, 0f, 0f, 1f);
		}
	}

	/// <summary>Channel factories per value type.</summary>
	internal static class Channels
	{
		public static Channel<float> Float(Func<float> get, Action<float> set, float value, bool relative = false)
		{
			return new Channel<float>(get, set, value, relative, Values.LerpFloat, Values.AddFloat);
		}

		public static Channel<int> Int(Func<int> get, Action<int> set, int value, bool relative = false)
		{
			return new Channel<int>(get, set, value, relative, Values.LerpInt, Values.AddInt);
		}

		public static Channel<Vector3> Vector3(Func<Vector3> get, Action<Vector3> set, Vector3 value, bool relative = false)
		{
			return new Channel<Vector3>(get, set, value, relative, Values.LerpVector3, Values.AddVector3);
		}

		public static Channel<Vector2> Vector2(Func<Vector2> get, Action<Vector2> set, Vector2 value, bool relative = false)
		{
			return new Channel<Vector2>(get, set, value, relative, Values.LerpVector2, Values.AddVector2);
		}

		public static Channel<Color> Color(Func<Color> get, Action<Color> set, Color value)
		{
			return new Channel<Color>(get, set, value, false, Values.LerpColor, null);
		}

		public static Channel<Quaternion> Quaternion(Func<Quaternion> get, Action<Quaternion> set, Quaternion value, bool relative = false)
		{
			return new Channel<Quaternion>(get, set, Values.Usable(value), relative, Values.SlerpQuaternion, Values.AddQuaternion);
		}

		/// <summary>A rotation moved through Euler angles (HOTween with a Vector3 for a Quaternion member).</summary>
		public static Channel<Vector3> Euler(Func<Quaternion> get, Action<Quaternion> set, Vector3 value, bool relative)
		{
			return new Channel<Vector3>(() => get().eulerAngles, v => set(UnityEngine.Quaternion.Euler(v)), value, relative, Values.LerpVector3, Values.AddVector3);
		}
	}

	/// <summary>Timing of one tween or sequence: delay, duration, loops, completion, kill.</summary>
	internal abstract class Motion
	{
		public const float Eps = 1e-4f;

		public object Target;
		public object Id;
		public bool IsHOTween;
		public float Delay;
		public int Loops = 1;
		public bool AutoKill = true;
		public bool Relative;
		public EaseFunc Ease = Eases.OutQuad;
		public System.Action OnComplete;
		/// <summary>For tweens without a target: delegates whose captured engine objects must still live.</summary>
		public List<Delegate> Watched = new List<Delegate>();
		public bool Active = true;
		public bool Playing = true;
		public bool Sequenced;
		public bool Started;
		public bool Completed;
		public float Elapsed;
		public int CompletedLoops;

		/// <summary>Length of one loop, without the delay.</summary>
		public abstract float Duration { get; }
		/// <summary>Reads start values.</summary>
		protected abstract void Startup();
		/// <summary>Sets the values at time t (0..Duration) inside a loop.</summary>
		protected abstract void ApplyAt(float t);
		/// <summary>Back to the loop's start before the next loop plays.</summary>
		protected virtual void LoopRestart()
		{
		}

		/// <summary>Delay plus all loops (one loop when infinite).</summary>
		public float FullDuration
		{
			get { return Delay + Duration * (Loops < 0 ? 1 : Math.Max(1, Loops)); }
		}

		public void Advance(float dt)
		{
			if (!Active || !Playing || Completed)
			{
				return;
			}
			SetElapsed(Elapsed + dt);
		}

		/// <summary>Moves to e seconds after the tween was first played (delay included).</summary>
		public void SetElapsed(float e)
		{
			if (!Active || Completed)
			{
				return;
			}
			Elapsed = e;
			if (e < Delay - Eps)
			{
				return;
			}
			if (!Started)
			{
				Started = true;
				Startup();
			}
			float t = Math.Max(0f, e - Delay);
			float dur = Duration;
			if (dur <= 0f)
			{
				ApplyAt(0f);
				if (Active)
				{
					Finish();
				}
				return;
			}
			while (Loops < 0 || CompletedLoops < Math.Max(1, Loops))
			{
				if (t < (CompletedLoops + 1) * dur - Eps)
				{
					break;
				}
				ApplyAt(dur);
				if (!Active)
				{
					return;
				}
				CompletedLoops++;
				if (Loops >= 0 && CompletedLoops >= Math.Max(1, Loops))
				{
					Finish();
					return;
				}
				LoopRestart();
			}
			ApplyAt(Math.Max(0f, t - CompletedLoops * dur));
		}

		/// <summary>Jumps to the end (start values are read first if it has not started) and completes.</summary>
		public void CompleteNow()
		{
			if (!Active || Completed)
			{
				return;
			}
			if (!Started)
			{
				Started = true;
				Startup();
			}
			ApplyAt(Duration);
			if (Active && !Completed)
			{
				Finish();
			}
		}

		void Finish()
		{
			Completed = true;
			Clock.Invoke(OnComplete);
			if (AutoKill && !Sequenced)
			{
				Active = false;
			}
		}

		public void Kill(bool complete)
		{
			if (!Active)
			{
				return;
			}
			if (complete)
			{
				CompleteNow();
			}
			Active = false;
		}

		/// <summary>Back to the start values (a sequence replaying its parts).</summary>
		public virtual void Rewind()
		{
			Elapsed = 0f;
			CompletedLoops = 0;
			Completed = false;
			if (Started)
			{
				LoopRestart();
				ApplyAt(0f);
			}
		}

		/// <summary>True when what it moves was destroyed (its target, or what its delegates capture when it has none).</summary>
		public virtual bool IsStale()
		{
			if (Target != null)
			{
				return Clock.IsDead(Target);
			}
			foreach (Delegate d in Watched)
			{
				if (Clock.CapturesDead(d))
				{
					return true;
				}
			}
			return false;
		}

		public bool Matches(object targetOrId)
		{
			return Clock.Same(Target, targetOrId) || Clock.Same(Id, targetOrId);
		}
	}

	/// <summary>A tweener: one or more values moved together.</summary>
	internal sealed class ValueMotion : Motion
	{
		public readonly List<IChannel> Channels = new List<IChannel>();
		public float Length;

		public override float Duration
		{
			get { return Length; }
		}

		protected override void Startup()
		{
			foreach (IChannel c in Channels)
			{
				c.Startup(Relative);
			}
		}

		protected override void ApplyAt(float t)
		{
			bool atEnd = t >= Length - Eps;
			float p = atEnd ? 1f : Ease(Math.Max(0f, t) / Length);
			foreach (IChannel c in Channels)
			{
				c.Apply(p, atEnd);
			}
		}
	}

	/// <summary>A sequence: tweens and callbacks placed on its own time line.</summary>
	internal sealed class SequenceMotion : Motion
	{
		sealed class Item
		{
			public float At;
			public Motion Motion;
			public System.Action Callback;
			public bool Fired;
		}

		readonly List<Item> mItems = new List<Item>();
		float mLength;

		public SequenceMotion()
		{
			Ease = Eases.Linear;
		}

		public override float Duration
		{
			get { return mLength; }
		}

		public void Append(Motion m)
		{
			if (m == null || m.Sequenced || !m.Active)
			{
				return;
			}
			m.Sequenced = true;
			mItems.Add(new Item { At = mLength, Motion = m });
			mLength += m.FullDuration;
		}

		public void AppendInterval(float interval)
		{
			mLength += Math.Max(0f, interval);
		}

		public void AppendCallback(System.Action callback)
		{
			mItems.Add(new Item { At = mLength, Callback = callback });
		}

		protected override void Startup()
		{
		}

		protected override void ApplyAt(float t)
		{
			for (int i = 0; i < mItems.Count; i++)
			{
				Item item = mItems[i];
				if (t < item.At - Eps)
				{
					continue;
				}
				if (item.Callback != null)
				{
					if (!item.Fired)
					{
						item.Fired = true;
						Clock.Invoke(item.Callback);
					}
				}
				else if (t >= item.At + item.Motion.FullDuration - Eps)
				{
					item.Motion.CompleteNow();
				}
				else
				{
					item.Motion.SetElapsed(t - item.At);
				}
				if (!Active)
				{
					return;
				}
			}
		}

		protected override void LoopRestart()
		{
			for (int i = mItems.Count - 1; i >= 0; i--)
			{
				mItems[i].Fired = false;
				if (mItems[i].Motion != null)
				{
					mItems[i].Motion.Rewind();
				}
			}
		}

		public override void Rewind()
		{
			Elapsed = 0f;
			CompletedLoops = 0;
			Completed = false;
			LoopRestart();
		}

		public override bool IsStale()
		{
			if (base.IsStale())
			{
				return true;
			}
			foreach (Item item in mItems)
			{
				if (item.Motion != null ? item.Motion.IsStale() : Clock.CapturesDead(item.Callback))
				{
					return true;
				}
			}
			return false;
		}
	}

	/// <summary>The runner: every playing tween, advanced once a frame by the engine clock.</summary>
	internal static class Clock
	{
		static readonly List<Motion> sMotions = new List<Motion>();

		static Clock()
		{
			EngineHost.TweenUpdate += Update;
			EngineHost.Resetting += ResetAll;
		}

		public static void Add(Motion m)
		{
			sMotions.Add(m);
		}

		/// <summary>The live top-level tweens of one library, as a copy.</summary>
		public static List<Motion> Live(bool hotween)
		{
			List<Motion> list = new List<Motion>();
			foreach (Motion m in sMotions)
			{
				if (m.Active && !m.Sequenced && m.IsHOTween == hotween)
				{
					list.Add(m);
				}
			}
			return list;
		}

		static void Update(float dt)
		{
			Motion[] snapshot = sMotions.ToArray();
			foreach (Motion m in snapshot)
			{
				if (!m.Active || m.Sequenced)
				{
					continue;
				}
				try
				{
					if (m.IsStale())
					{
						m.Active = false;
						continue;
					}
					m.Advance(dt);
				}
				catch (NullReferenceException) when (!m.IsHOTween)
				{
					// DOTween's safe mode: a tween whose target is missing (e.g. DOColor on a null
					// material) is killed quietly, with a warning.
					m.Active = false;
					Debug.LogWarning("DOTween safe mode: a tween with a missing target was killed");
				}
				catch (Exception e)
				{
					// Like the engine with an exception in a script: reported and logged, and the frame goes on.
					m.Active = false;
					Debug.LogException(e);
				}
			}
			sMotions.RemoveAll(m => !m.Active || m.Sequenced);
		}

		/// <summary>A host reset ends every tween from before it.</summary>
		static void ResetAll()
		{
			foreach (Motion m in sMotions)
			{
				m.Active = false;
			}
			sMotions.Clear();
		}

		public static void Invoke(System.Action callback)
		{
			if (callback != null)
			{
				callback();
			}
		}

		public static bool IsDead(object o)
		{
			UnityEngine.Object u = o as UnityEngine.Object;
			return !ReferenceEquals(u, null) && u == null;
		}

		public static bool Same(object a, object b)
		{
			if (a == null || b == null)
			{
				return false;
			}
			if (ReferenceEquals(a, b))
			{
				return true;
			}
			return !(a is UnityEngine.Object) && a.Equals(b);
		}

		/// <summary>True when the delegate's target, or an engine object its closure captured, was destroyed.</summary>
		public static bool CapturesDead(Delegate d)
		{
			if (d == null)
			{
				return false;
			}
			return HoldsDead(d.Target, 0);
		}

		static bool HoldsDead(object holder, int depth)
		{
			if (holder == null)
			{
				return false;
			}
			if (IsDead(holder))
			{
				return true;
			}
			Type type = holder.GetType();
			if (depth > 2 || !type.IsDefined(typeof(CompilerGeneratedAttribute), false))
			{
				return false;
			}
			foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
			{
				if (field.FieldType.IsValueType)
				{
					continue;
				}
				object value = field.GetValue(holder);
				if (value is Delegate)
				{
					continue;
				}
				if (HoldsDead(value, depth + 1))
				{
					return true;
				}
			}
			return false;
		}
	}
}
