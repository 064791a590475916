using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public partial class SkeletonAnimation : SkeletonRenderer
{
	public Spine.AnimationState state;
	public string AnimationName { get; set; }
}

public partial class SkeletonRenderer : UnityEngine.MonoBehaviour
{
	public Spine.Skeleton skeleton;
}

namespace Spine
{
	public partial class AnimationState
	{
		public Spine.TrackEntry SetAnimation(int trackIndex, string animationName, bool loop) => throw null;
	}

	public partial class Skeleton
	{
		public float a;
	}

	public partial class TrackEntry
	{
	}

}
