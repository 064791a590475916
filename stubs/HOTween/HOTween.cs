// Stand-in for the HOTween tween library (Holoville.HOTween): tweens of a target's properties or
// fields, found by name, driven by the engine clock (the runner is in stubs/DOTween/TweenEngine.cs).
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using TweenStandIn;

namespace Holoville.HOTween.Core
{
	public static class TweenDelegate
	{
		public delegate void TweenCallback();
	}

}
namespace Holoville.HOTween
{
	public enum EaseType { Linear, EaseOutBack }

	public class HOTween
	{
		/// <summary>
		/// Init does nothing with its three arguments in this stub; in HOTween, Init sets up the
		/// object that runs the tweens, using these options.
		/// </summary>
		public static void Init(bool p_permanentInstance, bool p_renameInstanceToCountTweens, bool p_allowOverwriteManager)
		{
		}

		public static Holoville.HOTween.Tweener To(object p_target, float p_duration, string p_propName, object p_endVal)
		{
			return To(p_target, p_duration, new TweenParms().Prop(p_propName, p_endVal));
		}

		public static Holoville.HOTween.Tweener To(object p_target, float p_duration, string p_propName, object p_endVal, bool p_isRelative, Holoville.HOTween.EaseType p_easeType, float p_delay)
		{
			return To(p_target, p_duration, new TweenParms().Prop(p_propName, p_endVal, p_isRelative).Ease(p_easeType).Delay(p_delay));
		}

		public static Holoville.HOTween.Tweener To(object p_target, float p_duration, Holoville.HOTween.TweenParms p_parms)
		{
			ValueMotion m = new ValueMotion();
			m.IsHOTween = true;
			m.Target = p_target;
			m.Length = System.Math.Max(0f, p_duration);
			if (p_parms != null)
			{
				m.Ease = p_parms.mEase;
				m.Delay = System.Math.Max(0f, p_parms.mDelay);
				m.OnComplete = p_parms.mOnComplete;
				foreach (TweenParms.PropSpec spec in p_parms.mProps)
				{
					IChannel channel = Member.Channel(p_target, spec.Name, spec.Value, spec.Relative);
					if (channel != null)
					{
						m.Channels.Add(channel);
					}
				}
			}
			// The Tweener returned here is a new, empty object with no link to the motion added to
			// the clock. In HOTween, the returned Tweener controls the tween it returns.
			Tweener t = new Tweener();
			Clock.Add(m);
			return t;
		}

		public static int Kill()
		{
			int count = 0;
			foreach (Motion m in Clock.Live(true))
			{
				m.Kill(false);
				count++;
			}
			return count;
		}

		public static int Kill(object p_target)
		{
			int count = 0;
			foreach (Motion m in Clock.Live(true))
			{
				if (m.Active && Clock.Same(m.Target, p_target))
				{
					m.Kill(false);
					count++;
				}
			}
			return count;
		}

		public static int Complete(object p_target)
		{
			int count = 0;
			foreach (Motion m in Clock.Live(true))
			{
				if (m.Active && Clock.Same(m.Target, p_target))
				{
					m.Kill(true);
					count++;
				}
			}
			return count;
		}
	}

	public partial class Tweener
	{
	}

	public class TweenParms
	{
		internal sealed class PropSpec
		{
			public string Name;
			public object Value;
			public bool Relative;
		}

		internal readonly List<PropSpec> mProps = new List<PropSpec>();
		internal EaseFunc mEase = Eases.OutQuad;
		internal float mDelay;
		internal System.Action mOnComplete;

		public Holoville.HOTween.TweenParms Prop(string p_propName, object p_endValOrPlugin)
		{
			return Prop(p_propName, p_endValOrPlugin, false);
		}

		public Holoville.HOTween.TweenParms Prop(string p_propName, object p_endValOrPlugin, bool p_isRelative)
		{
			// A later value for the same name replaces the earlier one.
			mProps.RemoveAll(p => p.Name == p_propName);
			mProps.Add(new PropSpec { Name = p_propName, Value = p_endValOrPlugin, Relative = p_isRelative });
			return this;
		}

		public Holoville.HOTween.TweenParms Ease(Holoville.HOTween.EaseType p_easeType)
		{
			mEase = p_easeType == EaseType.EaseOutBack ? Eases.OutBack : Eases.Linear;
			return this;
		}

		public Holoville.HOTween.TweenParms Delay(float p_delay)
		{
			mDelay = p_delay;
			return this;
		}

		public Holoville.HOTween.TweenParms OnComplete(Holoville.HOTween.Core.TweenDelegate.TweenCallback p_function)
		{
			mOnComplete = p_function == null ? null : new System.Action(p_function);
			return this;
		}
	}

	/// <summary>A target's property or field, found by name (public or not), as a tween channel.</summary>
	internal static class Member
	{
		const BindingFlags Flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

		public static IChannel Channel(object target, string name, object end, bool relative)
		{
			if (target == null || string.IsNullOrEmpty(name))
			{
				return null;
			}
			System.Type type = null;
			System.Func<object> get = null;
			System.Action<object> set = null;
			for (System.Type t = target.GetType(); t != null && get == null; t = t.BaseType)
			{
				PropertyInfo prop = t.GetProperty(name, Flags);
				if (prop != null && prop.CanRead && prop.CanWrite && prop.GetIndexParameters().Length == 0)
				{
					type = prop.PropertyType;
					get = () => Call(() => prop.GetValue(target));
					set = v => Call(() => { prop.SetValue(target, v); return null; });
					break;
				}
				FieldInfo field = t.GetField(name, Flags);
				if (field != null)
				{
					type = field.FieldType;
					get = () => field.GetValue(target);
					set = v => field.SetValue(target, v);
					break;
				}
			}
			if (get == null)
			{
				Debug.LogWarning("HOTween: " + target.GetType().Name + " has no property or field named " + name);
				return null;
			}
			if (type == typeof(float))
			{
				return Channels.Float(() => (float)get(), v => set(v), System.Convert.ToSingle(end), relative);
			}
			if (type == typeof(int))
			{
				return Channels.Int(() => (int)get(), v => set(v), System.Convert.ToInt32(end), relative);
			}
			if (type == typeof(Vector3))
			{
				return Channels.Vector3(() => (Vector3)get(), v => set(v), end is Vector2 ? (Vector3)(Vector2)end : (Vector3)end, relative);
			}
			if (type == typeof(Vector2))
			{
				return Channels.Vector2(() => (Vector2)get(), v => set(v), end is Vector3 ? (Vector2)(Vector3)end : (Vector2)end, relative);
			}
			if (type == typeof(Color))
			{
				return Channels.Color(() => (Color)get(), v => set(v), (Color)end);
			}
			if (type == typeof(Quaternion))
			{
				if (end is Vector3)
				{
					return Channels.Euler(() => (Quaternion)get(), q => set(q), (Vector3)end, relative);
				}
				return Channels.Quaternion(() => (Quaternion)get(), q => set(q), (Quaternion)end, relative);
			}
			// Any other type: no in-between values, the end value is set when the tween ends.
			return new Channel<object>(get, set, end, false, (a, b, p) => p >= 1f ? b : a, null);
		}

		static object Call(System.Func<object> f)
		{
			try
			{
				return f();
			}
			catch (TargetInvocationException e)
			{
				System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
				return null;
			}
		}
	}

}
