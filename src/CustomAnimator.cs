using UnityEngine;

/// <summary>
/// Drives a dancer's (or the dance camera's) Animator through one int parameter per move.
/// State-name rule: PlayAnimation(param, value) sets the int parameter and plays the state named
/// param followed by the value, on layer 0: "Dance" 3 plays "Dance3", "Dance" -2 plays "Dance-2".
/// The Animator must have those states ("Dance-3" to "Dance11" for the dancers, "Dance0" up for
/// the camera). The callback runs once that state's normalized time reaches 1.
/// </summary>
public class CustomAnimator : AnimatorEntity
{
	public Animator animator;
	/// <summary>
	/// Cross-fade time into a new move; a move's full length is its clip plus this.
	/// </summary>
	public float transtionTime = 0.1f;

	protected System.Action<CustomAnimator> mOnComplete;
	protected string mWaitStateName = string.Empty;
	protected bool mIsStateReached = false;
	protected bool mIsJustPlayed = false;

	protected override void InitAnimator()
	{
		ResolveAnimator();

		int layerCount = (mAnimator != null) ? mAnimator.layerCount : 0;
		mLastStateName = new string[layerCount];
		mLastAnimatorStateInfo = new AnimatorStateInfo[layerCount];
		mLayerStateIsInTransition = new bool[layerCount];
		for (int i = 0; i < layerCount; ++i)
		{
			mLayerStateIsInTransition[i] = false;
			mLastStateName[i] = string.Empty;
		}
	}

	/// <summary>
	/// The inspector's animator wins; otherwise the one on this object, then one below it.
	/// </summary>
	protected void ResolveAnimator()
	{
		if (animator == null)
		{
			animator = gameObject.GetComponent<Animator>();
		}
		if (animator == null)
		{
			animator = gameObject.GetComponentInChildren<Animator>();
		}
		mAnimator = animator;
	}

	public void PlayAnimation(string param, int value, System.Action<CustomAnimator> onComplete = null)
	{
		ResolveAnimator();
		if (animator == null)
		{
			Debug.LogWarning("CustomAnimator " + name + " has no Animator");
			return;
		}

		string stateName = param + value;
		animator.SetInteger(param, value);

		// Asking for the state already playing restarts it rather than fading into itself.
		if (transtionTime <= 0f || animator.GetCurrentAnimatorStateInfo(0).IsName(stateName))
		{
			animator.Play(stateName, 0, 0f);
		}
		else
		{
			animator.CrossFade(stateName, transtionTime);
		}

		// A new request replaces the callback of one still waiting.
		mWaitStateName = stateName;
		mOnComplete = onComplete;
		mIsStateReached = false;
		mIsJustPlayed = true;
	}

	protected override void OnTick()
	{
		if (mWaitStateName == string.Empty || animator == null)
		{
			return;
		}
		// The state info read in the frame of the request may still be the previous state's.
		if (mIsJustPlayed)
		{
			mIsJustPlayed = false;
			return;
		}

		AnimatorStateInfo info = animator.GetCurrentAnimatorStateInfo(0);
		if (info.IsName(mWaitStateName))
		{
			mIsStateReached = true;
			if (info.normalizedTime >= 1f)
			{
				System.Action<CustomAnimator> onComplete = mOnComplete;
				mWaitStateName = string.Empty;
				mOnComplete = null;
				if (onComplete != null)
				{
					onComplete(this);
				}
			}
		}
		else if (mIsStateReached && !animator.IsInTransition(0))
		{
			// Something else (such as Play("DanceIdle")) took over before the move ended.
			mWaitStateName = string.Empty;
			mOnComplete = null;
		}
	}
}
