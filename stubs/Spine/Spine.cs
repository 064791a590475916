// Stand-in for the skeletal animation runtime (spine-unity's SkeletonRenderer/SkeletonAnimation in
// the global namespace, spine-csharp's Spine.AnimationState/Skeleton/TrackEntry): state only, as
// FingerTip.cs and Flash.cs use it. Nothing is drawn; a track's animation runs on the engine clock
// for a fixed length (TrackEntry.Duration, 1 s) and then ends, or starts over when it loops.
using System.Collections.Generic;
using UnityEngine;

public class SkeletonRenderer : MonoBehaviour
{
	public Spine.Skeleton skeleton = new Spine.Skeleton();

	/// <summary>A fresh skeleton (alpha 1) for this object.</summary>
	public virtual void Reset()
	{
		skeleton = new Spine.Skeleton();
	}

	// Every copy gets its own skeleton and state, not the ones it was cloned from.
	protected virtual void Awake()
	{
		Reset();
	}
}

public class SkeletonAnimation : SkeletonRenderer
{
	public Spine.AnimationState state = new Spine.AnimationState();
	/// <summary>Whether AnimationName plays looping.</summary>
	public bool loop = true;
	/// <summary>Speed of the animation clock.</summary>
	public float timeScale = 1f;

	/// <summary>The animation on track 0 (empty when none); setting a new name plays it there, empty clears it.</summary>
	public string AnimationName
	{
		get
		{
			Spine.TrackEntry entry = state != null ? state.GetCurrent(0) : null;
			return entry != null ? entry.AnimationName : string.Empty;
		}
		set
		{
			if (state == null)
			{
				state = new Spine.AnimationState();
			}
			if (string.IsNullOrEmpty(value))
			{
				state.ClearTrack(0);
				return;
			}
			if (value == AnimationName)
			{
				return;
			}
			state.SetAnimation(0, value, loop);
		}
	}

	public override void Reset()
	{
		base.Reset();
		state = new Spine.AnimationState();
	}

	void Update()
	{
		if (state != null)
		{
			state.Update(Time.deltaTime * timeScale);
		}
	}
}

namespace Spine
{
	public partial class AnimationState
	{
		List<TrackEntry> mTracks = new List<TrackEntry>();

		/// <summary>Starts that animation on the track, replacing what played there.</summary>
		public Spine.TrackEntry SetAnimation(int trackIndex, string animationName, bool loop)
		{
			while (mTracks.Count <= trackIndex)
			{
				mTracks.Add(null);
			}
			TrackEntry entry = new TrackEntry();
			entry.AnimationName = animationName;
			entry.Loop = loop;
			mTracks[trackIndex] = entry;
			return entry;
		}

		/// <summary>What plays on the track, or null.</summary>
		public TrackEntry GetCurrent(int trackIndex)
		{
			if (trackIndex < 0 || trackIndex >= mTracks.Count)
			{
				return null;
			}
			return mTracks[trackIndex];
		}

		public void ClearTrack(int trackIndex)
		{
			if (trackIndex >= 0 && trackIndex < mTracks.Count)
			{
				mTracks[trackIndex] = null;
			}
		}

		/// <summary>Advances every track; a non-looping animation ends (its track clears) after its duration.</summary>
		public void Update(float delta)
		{
			for (int i = 0; i < mTracks.Count; i++)
			{
				TrackEntry entry = mTracks[i];
				if (entry == null)
				{
					continue;
				}
				entry.Time += delta;
				if (entry.Time >= entry.Duration)
				{
					if (entry.Loop)
					{
						entry.Time -= entry.Duration;
					}
					else
					{
						mTracks[i] = null;
					}
				}
			}
		}
	}

	public class Skeleton
	{
		/// <summary>Alpha of the whole skeleton (internal in the real runtime).</summary>
		public float a = 1f;
	}

	public class TrackEntry
	{
		public string AnimationName;
		public bool Loop;
		/// <summary>Seconds into the animation.</summary>
		public float Time;
		/// <summary>Length of every animation in this stand-in.</summary>
		public float Duration = 1f;
	}
}
