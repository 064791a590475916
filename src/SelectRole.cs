/*
 * Drives one selectable character on top of the animation tracking it inherits. It can turn the
 * model by horizontal drags. It plays blink and talk clips on Animator layers 1 and 2, raising a
 * layer's weight to 1 before playing there. A blink lowers its layer weight again when its
 * completion arrives through OnAnimationCompletedWithName, which SuperAwake subscribes and
 * SuperDestroy unsubscribes. Talk stays weighted until StopTalk.
 */
using UnityEngine;
using Holoville.HOTween;

public class SelectRole : Role
{
    protected bool mIsMoved = false;
    protected float mRoleAngle = 0.0f;
    protected float mOrginAngle = 0.0f;

    public GameObject mNamePlate;
    public GameObject mRoleRoot;
    public GameObject mLockObject;
    
    //--------------------------------------------------------------
    public static SelectRole Replace(string key, GameObject go)
    {
        return Replace<SelectRole>(key, go);
    }

    //--------------------------------------------------------------
    protected override void SuperAwake()
    {
        InitAnimator();

        OnAnimationCompletedWithName += OnAnimationStateCompleted;
    }

    //--------------------------------------------------------------
    protected override void SuperStart()
    {
        base.SuperStart();
    }

    //--------------------------------------------------------------
    protected override void SuperDestroy()
    {
        base.SuperDestroy();

        OnAnimationCompletedWithName -= OnAnimationStateCompleted;
    }

    //--------------------------------------------------------------
    protected void InitTouchEvent()
    {
        BoxCollider bc = gameObject.AddComponent<BoxCollider>();
        // Trigger box 1.4 tall with its centre at 0.7, so it spans local heights 0 to 1.4.
        bc.size = new Vector3(1.0f, 1.4f, 1.0f);
        bc.center = new Vector3(0.0f, 0.7f, 0.0f);
        bc.isTrigger = true;

        DragObject dragObj = gameObject.AddComponent<DragObject>();
        dragObj.NoTouchEffect = true;
        dragObj.CanDragMove = false;
        dragObj.OnTouchBegin += OnTouchSelfBegin;
        dragObj.OnTouchEnd += OnTouchSelfEnd;
        dragObj.OnMoving += OnMoveSelf;

        // Both angles start at the current yaw; mOrginAngle is what ResetLookAt returns to.
        mRoleAngle = transform.localRotation.eulerAngles.y;
        mOrginAngle = mRoleAngle;
    }

    //--------------------------------------------------------------
    protected bool OnTouchSelfBegin(DragObject sender)
    {
        mIsMoved = false;

        return false;
    }

    //--------------------------------------------------------------
    protected bool OnMoveSelf(DragObject sender, Vector2 delta)
    {
        mIsMoved = true;
        
        // Each move event turns at most 30 degrees: a delta.x of 100 clamps to 60 and lowers the
        // yaw by 30.
        delta.x = Mathf.Clamp(delta.x, -60.0f, 60.0f);
        mRoleAngle -= delta.x / 2.0f;

        // Killing the running tween first keeps successive drags from fighting over localRotation;
        // each new tween aims at the accumulated angle.
        HOTween.Kill(this.transform);
        HOTween.To(this.transform, 0.15f, "localRotation", Quaternion.Euler(0.0f, mRoleAngle, 0.0f));

        return false;
    }
    
    //--------------------------------------------------------------
    protected bool OnTouchSelfEnd(DragObject sender)
    {
        return true;
    }

    //--------------------------------------------------------------
    protected void OnAnimationStateCompleted(string name, AnimatorEntity sender)
    {
        if (name == "blink")
        {
            mAnimator.SetLayerWeight(1, 0.0f);
        }
    }

    //--------------------------------------------------------------
    public void ResetLookAt()
    {
        mRoleAngle = mOrginAngle;
		HOTween.Kill(this.transform);
		HOTween.To(this.transform, 0.6f, "localRotation", Quaternion.Euler(0.0f, mRoleAngle, 0.0f ));
    }

    //--------------------------------------------------------------
    public void StartInvokeBlink(float delayTime)
    {
        // Repeats every 5 seconds after delayTime; PlayBlink passes canOverplay false, so a blink
        // still running is not restarted.
        InvokeRepeating("PlayBlink", delayTime, 5.0f);
    }
    //--------------------------------------------------------------
    public void PlayBlink()
    {
        mAnimator.SetLayerWeight(1, 1.0f);
        PlayAnimation("blink", 0.1f, 1, 1.0f, false, 1);
    }
    //--------------------------------------------------------------
    public void PlayTalk()
    {
        mAnimator.SetLayerWeight(2, 1.0f);
        PlayAnimation("talk", 0.1f, 1, 1.0f, false, 2);
    }
    //--------------------------------------------------------------
    public void StopTalk()
    {
        mAnimator.SetLayerWeight(2, 0.0f);
        // Playing the state named none on layer 2 moves that layer off talk; with canOverplay
        // false, nothing happens if none is already current.
        PlayAnimation("none", 0.1f, 1, 1.0f, false, 2);
    }
}
