/*
 * Wraps an Animator so callers can play a named state per layer and hear when it completes.
 * PlayAnimation records the state name per layer, plus a shared loop count and progress threshold,
 * and switches on checking. Update then, once per frame and layer, reports completion when the
 * tracked state passes the threshold or when the Animator has left it through a transition.
 * Completion raises OnAnimationCompleted, then OnAnimationCompletedWithName, then the virtual
 * OnNotifyAnimationCompleted. Subclasses get OnPreTick before the checks and OnTick after.
 * InitAnimator must run first, since every per-layer array is sized from layerCount there.
 */
using UnityEngine;

[RequireComponent(typeof(Animator))]
public class AnimatorEntity : MonoBehaviour 
{
    public delegate void AnimationStateCompleted();
    public delegate void AnimationStateCompletedWithName(string name, AnimatorEntity sender);

    public event AnimationStateCompleted OnAnimationCompleted;
    public event AnimationStateCompletedWithName OnAnimationCompletedWithName;

    //------------------------------------------------------------------------------
    public Animator mAnimator;
    //------------------------------------------------------------------------------
    protected int mLoopCount = 0;
	protected float mAniOverProgress = 0.9f;
    //------------------------------------------------------------------------------
    protected bool mOpenStateTest = false;
    /// <summary>
    /// Per-layer name of the state last requested through PlayAnimation, cleared when that layer
    /// completes.
    /// </summary>
    protected string[] mLastStateName;
    /// <summary>
    /// Per-layer flag set when the Animator starts a transition out of the tracked state; the next
    /// frame outside a transition turns it into a completion.
    /// </summary>
    protected bool[] mLayerStateIsInTransition;
    //------------------------------------------------------------------------------
    protected AnimatorStateInfo[] mLastAnimatorStateInfo;
    //------------------------------------------------------------------------------
    protected string mDelayAniName = string.Empty;
    //------------------------------------------------------------------------------
    void Awake()
    {
        SuperAwake();
    }

    //------------------------------------------------------------------------------
    void Update()
    {
        // OnPreTick runs even before PlayAnimation has switched on the checks.
        OnPreTick();

        if (mOpenStateTest && mAnimator != null)
        {
            for (int i = 0; i < mAnimator.layerCount; i++)
            {
                bool isNotifyCompleted = false;

                AnimatorStateInfo stateInfo;
                if (mAnimator.IsInTransition(i))
                {
                    stateInfo = mAnimator.GetNextAnimatorStateInfo(i);

                    // While an unflagged layer transitions to something other than the tracked
                    // state, the source is checked, and if the source is the tracked state the
                    // layer is flagged as leaving it.
                    if (mLayerStateIsInTransition[i] == false && stateInfo.IsName(mLastStateName[i]) == false)
                    {
                        // there is an extra translation, so restore the animation
                        mLastAnimatorStateInfo[i] = mAnimator.GetCurrentAnimatorStateInfo(i);
                        if (mLastAnimatorStateInfo[i].IsName(mLastStateName[i]))
                        {
                            mLayerStateIsInTransition[i] = true;
                        }
                    }
                }
                else
                {
                    stateInfo = mAnimator.GetCurrentAnimatorStateInfo(i);
                    
                    // A flagged layer completes as soon as the transition ends, whatever state it
                    // landed in, even if the threshold was never reached.
                    if (mLayerStateIsInTransition[i])
                    {
                        mLayerStateIsInTransition[i] = false;
                        isNotifyCompleted = true;
                    }
                    else if (stateInfo.IsName(mLastStateName[i]) && stateInfo.normalizedTime > mAniOverProgress * mLoopCount)
                    {
                        // The threshold is mAniOverProgress times mLoopCount: with 0.9 and 2,
                        // completion fires on the first frame normalizedTime exceeds 1.8; with the
                        // defaults 1.0 and 1, it fires after 1.0.
                        isNotifyCompleted = true;
                    }
                }

                if (isNotifyCompleted)
                {
                    mLayerStateIsInTransition[i] = false;
                    // The tracked name is cleared before the handlers run, so a state that stays
                    // current completes once, and one that a handler plays is tracked anew.
                    string completedName = mLastStateName[i];
                    mLastStateName[i] = string.Empty;

                    if (OnAnimationCompleted != null)
                    {
                        OnAnimationCompleted();
                    }

                    if (OnAnimationCompletedWithName != null)
                    {
						OnAnimationCompletedWithName(completedName, this);
                    }

					OnNotifyAnimationCompleted(completedName);
                }
            }
        }

        OnTick();
    }

    //------------------------------------------------------------------------------
    protected virtual void SuperAwake()
    {
        InitAnimator();
    }

    //------------------------------------------------------------------------------
    protected virtual void InitAnimator()
    {
        mAnimator = gameObject.GetComponent<Animator>();

        // Arrays are sized once from layerCount, so every layerIndex later passed to PlayAnimation
        // must be below that count.
        mLastStateName = new string[mAnimator.layerCount];
        mLastAnimatorStateInfo = new AnimatorStateInfo[mAnimator.layerCount];
        mLayerStateIsInTransition = new bool[mAnimator.layerCount];

        for (int i = 0; i < mAnimator.layerCount; ++i)
        {
            mLayerStateIsInTransition[i] = false;
            mLastStateName[i] = string.Empty;
        }
    }
    //------------------------------------------------------------------------------
    protected virtual void OnTick()
    {

    }
    //------------------------------------------------------------------------------
    protected virtual void OnPreTick()
    {
        
    }
    //------------------------------------------------------------------------------
    protected virtual void OnNotifyAnimationCompleted(string name)
    {
        
    }
    //------------------------------------------------------------------------------
    protected void DelayPlay()
    {
        // Plays whatever name mDelayAniName holds when the invoke fires, using PlayAnimation's
        // defaults.
        PlayAnimation(mDelayAniName);
    }
    //------------------------------------------------------------------------------
    public void DelayPlayAnimation(float delay, string name)
    {
        mDelayAniName = name;
        // One shared name field: a second call before the first delay elapses overwrites it, so
        // both pending invokes play the newer name.
        Invoke("DelayPlay", delay);
    }
    //------------------------------------------------------------------------------
    public virtual bool PlayAnimation(string name, float transitionDuration = 0.1f, int loopCount = 1, float aniOverProgress = 1.0f, bool canOverplay = true, int layerIndex = 0)
    {
        if (mAnimator != null)
        {
            // With canOverplay false, a state that is current or at either end of a transition is
            // left alone, and tracking does not change.
            if (canOverplay == false && IsPlaying(name, layerIndex))
            {
                return false;
            }

            // Asking again for the same state before it completes restarts it from time 0 instead of
            // crossfading into itself.
            if (mLastStateName[layerIndex] == name)
            {
                mAnimator.Play(name, layerIndex, 0);
            }
            else
            {
                mAnimator.CrossFade(name, transitionDuration);
            }

            mLastStateName[layerIndex] = name;
			mAniOverProgress = aniOverProgress;
            mLoopCount = loopCount;
            mOpenStateTest = true;
            // Resetting the flag stops a transition noticed for the previous tracked state from
            // completing the new one.
            mLayerStateIsInTransition[layerIndex] = false;

            return true;
        }

        return false;
    }
    //------------------------------------------------------------------------------
    public virtual void StopAnimation()
    {
        if (mAnimator != null)
        {
        }
    }
    //------------------------------------------------------------------------------
    public bool IsPlaying(string name, int layerIndex = 0)
    {
        bool isPlaying = false;
        if (mAnimator != null)
        {
            AnimatorStateInfo curState;
            AnimatorStateInfo nextState;

            // During a transition, both the source and the destination state count as playing.
            if (mAnimator.IsInTransition(layerIndex))
            {
                nextState = mAnimator.GetNextAnimatorStateInfo(layerIndex);
                curState = mAnimator.GetCurrentAnimatorStateInfo(layerIndex);

                if (curState.IsName(name) || nextState.IsName(name))
                {
                    isPlaying = true;
                }
            }
            else
            {
                curState = mAnimator.GetCurrentAnimatorStateInfo(layerIndex);

                if (curState.IsName(name))
                {
                    isPlaying = true;
                }
            }
        }

        return isPlaying;
    }
    //------------------------------------------------------------------------------
    public void PauseAnimation()
    {
        if (mAnimator != null)
        {
            mAnimator.speed = 0.0f;
        }
    }
    //------------------------------------------------------------------------------
    public void ResumeAnimation()
    {
        if (mAnimator != null)
        {
            // Always restores speed 1, not any speed set before pausing.
            mAnimator.speed = 1.0f;
        }
    }

}
