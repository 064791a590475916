using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace Holoville.HOTween.Core
{
	public static partial class TweenDelegate
	{
		public delegate void TweenCallback();
	}

}
namespace Holoville.HOTween
{
	public enum EaseType { Linear, EaseOutBack }

	public partial class HOTween
	{
		public static void Init(bool p_permanentInstance, bool p_renameInstanceToCountTweens, bool p_allowOverwriteManager) => throw null;
		public static Holoville.HOTween.Tweener To(object p_target, float p_duration, string p_propName, object p_endVal) => throw null;
		public static Holoville.HOTween.Tweener To(object p_target, float p_duration, string p_propName, object p_endVal, bool p_isRelative, Holoville.HOTween.EaseType p_easeType, float p_delay) => throw null;
		public static Holoville.HOTween.Tweener To(object p_target, float p_duration, Holoville.HOTween.TweenParms p_parms) => throw null;
		public static int Kill() => throw null;
		public static int Kill(object p_target) => throw null;
		public static int Complete(object p_target) => throw null;
	}

	public partial class Tweener
	{
	}

	public partial class TweenParms
	{
		public Holoville.HOTween.TweenParms Prop(string p_propName, object p_endValOrPlugin) => throw null;
		public Holoville.HOTween.TweenParms Prop(string p_propName, object p_endValOrPlugin, bool p_isRelative) => throw null;
		public Holoville.HOTween.TweenParms Ease(Holoville.HOTween.EaseType p_easeType) => throw null;
		public Holoville.HOTween.TweenParms Delay(float p_delay) => throw null;
		public Holoville.HOTween.TweenParms OnComplete(Holoville.HOTween.Core.TweenDelegate.TweenCallback p_function) => throw null;
	}

}
