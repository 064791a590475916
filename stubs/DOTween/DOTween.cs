// Stand-in for the DOTween tween library (DG.Tweening): tweens and sequences driven by the engine
// clock (see TweenEngine.cs), with the shortcuts, settings and kills the game calls.
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using TweenStandIn;

namespace DG.Tweening.Core
{
	public delegate T DOGetter<T>();

	public delegate void DOSetter<T>(T pNewValue);

}
namespace DG.Tweening
{
	public static class DOTween
	{
		public static DG.Tweening.Tweener To(DG.Tweening.Core.DOGetter<float> getter, DG.Tweening.Core.DOSetter<float> setter, float endValue, float duration)
		{
			return Make(null, duration, Channels.Float(() => getter(), v => setter(v), endValue), getter, setter);
		}

		public static DG.Tweening.Tweener To(DG.Tweening.Core.DOGetter<int> getter, DG.Tweening.Core.DOSetter<int> setter, int endValue, float duration)
		{
			return Make(null, duration, Channels.Int(() => getter(), v => setter(v), endValue), getter, setter);
		}

		public static DG.Tweening.Tweener To(DG.Tweening.Core.DOGetter<Vector3> getter, DG.Tweening.Core.DOSetter<Vector3> setter, Vector3 endValue, float duration)
		{
			return Make(null, duration, Channels.Vector3(() => getter(), v => setter(v), endValue), getter, setter);
		}

		public static int Kill(object targetOrId, bool complete = false)
		{
			int count = 0;
			if (targetOrId == null)
			{
				return 0;
			}
			foreach (Motion m in Clock.Live(false))
			{
				if (m.Active && m.Matches(targetOrId))
				{
					m.Kill(complete);
					count++;
				}
			}
			return count;
		}

		public static int KillAll(bool complete = false)
		{
			int count = 0;
			foreach (Motion m in Clock.Live(false))
			{
				if (m.Active)
				{
					m.Kill(complete);
					count++;
				}
			}
			return count;
		}

		public static DG.Tweening.Sequence Sequence()
		{
			Sequence s = new Sequence();
			s.motion = new SequenceMotion();
			Clock.Add(s.motion);
			return s;
		}

		/// <summary>A tweener on one channel; a null target means "no target" (DOTween.To), whose delegates are watched instead.</summary>
		internal static Tweener Make(object target, float duration, IChannel channel, params System.Delegate[] watched)
		{
			ValueMotion m = new ValueMotion();
			m.Target = target;
			m.Length = System.Math.Max(0f, duration);
			m.Channels.Add(channel);
			if (target == null)
			{
				m.Watched.AddRange(watched);
			}
			Tweener t = new TweenerCore();
			t.motion = m;
			Clock.Add(m);
			return t;
		}

		internal static EaseFunc EaseOf(Ease ease)
		{
			switch (ease)
			{
				case Ease.Linear: return Eases.Linear;
				case Ease.InOutSine: return Eases.InOutSine;
				case Ease.InBack: return Eases.InBack;
				case Ease.OutBack: return Eases.OutBack;
				case Ease.InOutBack: return Eases.InOutBack;
				default: return Eases.OutQuad;
			}
		}
	}

	public enum Ease { Linear, InOutSine, InBack, OutBack, InOutBack, OutQuad }

	public class Sequence : DG.Tweening.Tween
	{
	}

	public static class ShortcutExtensions
	{
		public static DG.Tweening.Tweener DOColor(this Material target, Color endValue, float duration)
		{
			return DOTween.Make(target, duration, Channels.Color(() => target.color, v => target.color = v, endValue));
		}

		public static int DOKill(this Component target, bool complete = false)
		{
			return DOTween.Kill(target, complete);
		}

		public static int DOKill(this Material target, bool complete = false)
		{
			return DOTween.Kill(target, complete);
		}

		/// <summary>
		/// snapping is ignored here and in DOMoveX and DOLocalMove, so positions stay fractional;
		/// DOTween rounds the tweened values to whole numbers when snapping is true.
		/// </summary>
		public static DG.Tweening.Tweener DOMove(this Transform target, Vector3 endValue, float duration, bool snapping = false)
		{
			return DOTween.Make(target, duration, Channels.Vector3(() => target.position, v => target.position = v, endValue));
		}

		public static DG.Tweening.Tweener DOMoveX(this Transform target, float endValue, float duration, bool snapping = false)
		{
			return DOTween.Make(target, duration, Channels.Float(() => target.position.x, x =>
			{
				Vector3 p = target.position;
				p.x = x;
				target.position = p;
			}, endValue));
		}

		public static DG.Tweening.Tweener DOLocalMove(this Transform target, Vector3 endValue, float duration, bool snapping = false)
		{
			return DOTween.Make(target, duration, Channels.Vector3(() => target.localPosition, v => target.localPosition = v, endValue));
		}

		public static DG.Tweening.Tweener DOLocalRotate(this Transform target, Vector3 endValue, float duration)
		{
			// The shortest way to the rotation those angles describe.
			return DOTween.Make(target, duration, Channels.Quaternion(() => target.localRotation, q => target.localRotation = q, Quaternion.Euler(endValue)));
		}

		public static DG.Tweening.Tweener DORotateQuaternion(this Transform target, Quaternion endValue, float duration)
		{
			return DOTween.Make(target, duration, Channels.Quaternion(() => target.rotation, q => target.rotation = q, endValue));
		}

		public static DG.Tweening.Tweener DOScale(this Transform target, float endValue, float duration)
		{
			return DOTween.Make(target, duration, Channels.Vector3(() => target.localScale, v => target.localScale = v, new Vector3(endValue, endValue, endValue)));
		}
	}

	public abstract class Tween
	{
		internal Motion motion;
	}

	public delegate void TweenCallback();

	public abstract partial class Tweener : DG.Tweening.Tween
	{
	}

	/// <summary>The one concrete tweener type (To and every shortcut return it).</summary>
	internal sealed class TweenerCore : Tweener
	{
	}

	public static class TweenExtensions
	{
		public static void Kill(this DG.Tweening.Tween t, bool complete = false)
		{
			// A tween nested in a sequence is ended by its sequence only.
			if (t != null && t.motion != null && !t.motion.Sequenced)
			{
				t.motion.Kill(complete);
			}
		}
	}

	public static class TweenSettingsExtensions
	{
		public static T SetEase<T>(this T t, DG.Tweening.Ease ease) where T : DG.Tweening.Tween
		{
			// A sequence keeps its Linear ease in this stub because SetEase does nothing on it; in
			// DOTween, SetEase on a Sequence eases the whole sequence's time line.
			if (t != null && t.motion != null && !(t.motion is SequenceMotion))
			{
				t.motion.Ease = DOTween.EaseOf(ease);
			}
			return t;
		}

		public static T SetDelay<T>(this T t, float delay) where T : DG.Tweening.Tween
		{
			if (t != null && t.motion != null && !t.motion.Started)
			{
				t.motion.Delay = System.Math.Max(0f, delay);
			}
			return t;
		}

		public static T SetId<T>(this T t, object id) where T : DG.Tweening.Tween
		{
			if (t != null && t.motion != null)
			{
				t.motion.Id = id;
			}
			return t;
		}

		public static T SetLoops<T>(this T t, int loops) where T : DG.Tweening.Tween
		{
			if (t != null && t.motion != null && !t.motion.Started)
			{
				t.motion.Loops = loops < 0 ? -1 : System.Math.Max(1, loops);
			}
			return t;
		}

		public static T SetRelative<T>(this T t) where T : DG.Tweening.Tween
		{
			if (t != null && t.motion != null && !t.motion.Started)
			{
				t.motion.Relative = true;
			}
			return t;
		}

		public static T OnComplete<T>(this T t, DG.Tweening.TweenCallback action) where T : DG.Tweening.Tween
		{
			if (t != null && t.motion != null)
			{
				t.motion.OnComplete = action == null ? null : new System.Action(action);
				if (action != null && t.motion.Target == null)
				{
					t.motion.Watched.Add(action);
				}
			}
			return t;
		}

		public static DG.Tweening.Sequence Append(this DG.Tweening.Sequence s, DG.Tweening.Tween t)
		{
			if (s != null && t != null && t.motion != null)
			{
				((SequenceMotion)s.motion).Append(t.motion);
			}
			return s;
		}

		public static DG.Tweening.Sequence AppendInterval(this DG.Tweening.Sequence s, float interval)
		{
			if (s != null)
			{
				((SequenceMotion)s.motion).AppendInterval(interval);
			}
			return s;
		}

		public static DG.Tweening.Sequence AppendCallback(this DG.Tweening.Sequence s, DG.Tweening.TweenCallback callback)
		{
			if (s != null && callback != null)
			{
				((SequenceMotion)s.motion).AppendCallback(new System.Action(callback));
			}
			return s;
		}
	}

}
