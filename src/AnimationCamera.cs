using UnityEngine;

/// <summary>
/// A follow camera (Target, SmoothFactor and the rest from AutoFollowingCamera) that can also play
/// named camera moves from a legacy Animation component.
/// Rule: DoAnimation(name, ...) plays the clip called name on this object's Animation
/// ("DanceStart", "DanceOver"); DoAnimationTarget(name) plays the clip called name on the
/// Target's Animation ("TurnToPrince", "TurnToPrincess"). The move is timed by an Action on this
/// object, so Action.pauseAllAction on the camera holds back both the clip and its callback.
/// </summary>
public class AnimationCamera : AutoFollowingCamera
{
	/// <summary>
	/// Length used when the clip is missing, so the callback still comes.
	/// </summary>
	public float DefaultDuration = 1f;

	protected AnimationState mCameraState;
	protected Action mCameraAction;
	protected AnimationState mTargetState;
	protected Action mTargetAction;

	/// <summary>
	/// onTarget false plays the move on the camera itself; true plays it on Target. The callback
	/// runs once the move has played its length.
	/// </summary>
	public void DoAnimation(string name, ED_Void callback, bool onTarget)
	{
		GameObject owner = onTarget ? Target : gameObject;
		AnimationState state = null;
		float duration = DefaultDuration;

		Animation anim = (owner != null) ? owner.GetComponent<Animation>() : null;
		if (anim != null && anim[name] != null)
		{
			state = anim[name];
			state.speed = 1f;
			anim.Play(name);
			if (state.length > 0f)
			{
				duration = state.length;
			}
		}
		else
		{
			Debug.LogWarning("AnimationCamera " + gameObject.name + ": no camera move " + name);
		}

		Action action = Action.runAction(gameObject, (time) => { }, duration);
		action.overCall += () =>
		{
			if (callback != null)
			{
				callback();
			}
		};

		if (onTarget)
		{
			mTargetState = state;
			mTargetAction = action;
		}
		else
		{
			mCameraState = state;
			mCameraAction = action;
		}
	}

	public void DoAnimationTarget(string name)
	{
		DoAnimation(name, null, true);
	}

	protected new void Update()
	{
		base.Update();

		HoldBack(ref mCameraState, ref mCameraAction);
		HoldBack(ref mTargetState, ref mTargetAction);
	}

	/// <summary>
	/// The clip stands still while its Action is paused, and is let go once the Action is done.
	/// </summary>
	protected void HoldBack(ref AnimationState state, ref Action action)
	{
		if (state == null)
		{
			return;
		}
		if (action == null)
		{
			state.speed = 1f;
			state = null;
			return;
		}
		state.speed = action.pause ? 0f : 1f;
	}
}
