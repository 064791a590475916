using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening.Core
{
	public delegate T DOGetter<T>();

	public delegate void DOSetter<T>(T pNewValue);

}
namespace DG.Tweening
{
	public static partial class DOTween
	{
		public static DG.Tweening.Tweener To(DG.Tweening.Core.DOGetter<float> getter, DG.Tweening.Core.DOSetter<float> setter, float endValue, float duration) => throw null;
		public static DG.Tweening.Tweener To(DG.Tweening.Core.DOGetter<int> getter, DG.Tweening.Core.DOSetter<int> setter, int endValue, float duration) => throw null;
		public static DG.Tweening.Tweener To(DG.Tweening.Core.DOGetter<Vector3> getter, DG.Tweening.Core.DOSetter<Vector3> setter, Vector3 endValue, float duration) => throw null;
		public static int Kill(object targetOrId, bool complete = false) => throw null;
		public static int KillAll(bool complete = false) => throw null;
		public static DG.Tweening.Sequence Sequence() => throw null;
	}

	public enum Ease { Linear, InOutSine, InBack, OutBack, InOutBack, OutQuad }

	public partial class Sequence : DG.Tweening.Tween
	{
	}

	public static partial class ShortcutExtensions
	{
		public static DG.Tweening.Tweener DOColor(this Material target, Color endValue, float duration) => throw null;
		public static int DOKill(this Component target, bool complete = false) => throw null;
		public static int DOKill(this Material target, bool complete = false) => throw null;
		public static DG.Tweening.Tweener DOMove(this Transform target, Vector3 endValue, float duration, bool snapping = false) => throw null;
		public static DG.Tweening.Tweener DOMoveX(this Transform target, float endValue, float duration, bool snapping = false) => throw null;
		public static DG.Tweening.Tweener DOLocalMove(this Transform target, Vector3 endValue, float duration, bool snapping = false) => throw null;
		public static DG.Tweening.Tweener DOLocalRotate(this Transform target, Vector3 endValue, float duration) => throw null;
		public static DG.Tweening.Tweener DORotateQuaternion(this Transform target, Quaternion endValue, float duration) => throw null;
		public static DG.Tweening.Tweener DOScale(this Transform target, float endValue, float duration) => throw null;
	}

	public abstract partial class Tween
	{
	}

	public delegate void TweenCallback();

	public abstract partial class Tweener : DG.Tweening.Tween
	{
	}

	public static partial class TweenExtensions
	{
		public static void Kill(this DG.Tweening.Tween t, bool complete = false) => throw null;
	}

	public static partial class TweenSettingsExtensions
	{
		public static T SetEase<T>(this T t, DG.Tweening.Ease ease) where T : DG.Tweening.Tween => throw null;
		public static T SetDelay<T>(this T t, float delay) where T : DG.Tweening.Tween => throw null;
		public static T SetId<T>(this T t, object id) where T : DG.Tweening.Tween => throw null;
		public static T SetLoops<T>(this T t, int loops) where T : DG.Tweening.Tween => throw null;
		public static T SetRelative<T>(this T t) where T : DG.Tweening.Tween => throw null;
		public static T OnComplete<T>(this T t, DG.Tweening.TweenCallback action) where T : DG.Tweening.Tween => throw null;
		public static DG.Tweening.Sequence Append(this DG.Tweening.Sequence s, DG.Tweening.Tween t) => throw null;
		public static DG.Tweening.Sequence AppendInterval(this DG.Tweening.Sequence s, float interval) => throw null;
		public static DG.Tweening.Sequence AppendCallback(this DG.Tweening.Sequence s, DG.Tweening.TweenCallback callback) => throw null;
	}

}
