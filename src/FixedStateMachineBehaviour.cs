/*
 * Polls the Animator every frame and reports per-layer state changes through overridable
 * OnStateEnter, OnStateUpdate and OnStateExit methods that forward to matching events. For each
 * layer, Update takes the state it treats as active: the transition's destination while one runs,
 * otherwise the current state. It compares that state's name hash against the last recorded hash.
 * A change fires exit then enter; no change fires update.
 */
using UnityEngine;

[RequireComponent(typeof(Animator))]
public class FixedStateMachineBehaviour : MonoBehaviour 
{
	public delegate void EventSMBFixed(Animator animator, AnimatorStateInfo stateInfo, int layerIndex);
	//--------------------------------------------------------------
	public event EventSMBFixed onStateEnter;
	//--------------------------------------------------------------
	public event EventSMBFixed onStateUpdate;
	//--------------------------------------------------------------
	public event EventSMBFixed onStateExit;
	//--------------------------------------------------------------
	private Animator mAnimator;
	/// <summary>
	/// Last reported hash per layer; Start fills it with -1 so the first frame on each layer fires
	/// enter without a preceding exit.
	/// </summary>
	private int[] mLayerLastStateNameHash;
	private AnimatorStateInfo[] mLastState;
	//--------------------------------------------------------------
	public virtual void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
	{
		if (onStateEnter != null)
		{
			onStateEnter(animator, stateInfo, layerIndex);
		}
	}
	//--------------------------------------------------------------
	public virtual void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
	{
		if (onStateUpdate != null)
		{
			onStateUpdate(animator, stateInfo, layerIndex);
		}
	}
	//--------------------------------------------------------------
	public virtual void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
	{
		if (onStateExit != null)
		{
			onStateExit(animator, stateInfo, layerIndex);
		}
	}
	//--------------------------------------------------------------
	void Start () 
	{
		mAnimator = gameObject.GetComponent<Animator>();
		mLastState = new AnimatorStateInfo[mAnimator.layerCount];
		mLayerLastStateNameHash = new int[mAnimator.layerCount];
		for (int i = 0; i < mLayerLastStateNameHash.Length; ++i )
		{
			mLayerLastStateNameHash[i] = -1;
		}
	}
	//--------------------------------------------------------------
	// Update is called once per frame
	void Update () 
	{
		int layerCount = mAnimator.layerCount;
		for (int i = 0; i < layerCount; ++i )
		{
			mLastState[i] = mAnimator.GetCurrentAnimatorStateInfo(i);
			AnimatorStateInfo nextState = mAnimator.IsInTransition(i) ? mAnimator.GetNextAnimatorStateInfo(i) : mLastState[i];
			// An enter is reported when a transition starts, not when it ends, and the exit gets
			// this frame's current state, which during that transition is the source being left.
			if (nextState.nameHash != mLayerLastStateNameHash[i])
			{
				if(mLayerLastStateNameHash[i] != -1)
				{
					OnStateExit(mAnimator, mLastState[i], i);
				}
				OnStateEnter(mAnimator, nextState, i);
				mLayerLastStateNameHash[i] = nextState.nameHash;
			}
			else
			{
				OnStateUpdate(mAnimator, nextState, i);
			}
		}
	}
}
