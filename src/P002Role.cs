/*
 * Adds touch rotation to Role. After start, a trigger box and a non-moving drag handler let
 * horizontal drags turn the role about its y axis. ResetLookAt tweens it back to the starting
 * angle, and two string-argument methods forward to the OnPoseEnding and OnAniFinish events.
 */
using Holoville.HOTween;
using UnityEngine;

public class P002Role : Role
{
    public event ED_Void OnPoseEnding;
    public event ED_Void OnAniFinish;

    protected bool mIsMoved;
    protected float mRoleAngle;
    protected float mOrginAngle;

    public static P002Role Replace(GameObject go)
    {
        return Replace<P002Role>(Singleton<GameProgressData>.Instance.SelectRoleKey, go);
    }

    protected override void SuperAwake()
    {
        base.SuperAwake();
    }

    protected override void SuperStart()
    {
        base.SuperStart();

        InitTouchEvent();
    }

    protected override void SuperDestroy()
    {
        base.SuperDestroy();
    }

    protected void InitTouchEvent()
    {
        // A trigger box around the body, 2.3 units tall and centred 1.2 up, receives the touches.
        BoxCollider box = gameObject.AddComponent<BoxCollider>();
        box.size = new Vector3(1, 2.3f, 1);
        box.center = new Vector3(0, 1.2f, 0);
        box.isTrigger = true;

        DragObject dragObj = gameObject.AddComponent<DragObject>();
        dragObj.NoTouchEffect = true;
        dragObj.CanDragMove = false;
        dragObj.OnTouchBegin += OnTouchSelfBegin;
        dragObj.OnTouchEnd += OnTouchSelfEnd;
        dragObj.OnMoving += OnMoveSelf;

        // Both angles start from the current y rotation; mOrginAngle is the target of ResetLookAt.
        mRoleAngle = transform.localRotation.eulerAngles.y;
        mOrginAngle = mRoleAngle;
    }

    protected bool OnTouchSelfBegin(DragObject sender)
    {
        mIsMoved = false;
        return false;
    }

    protected bool OnMoveSelf(DragObject sender, Vector2 delta)
    {
        mIsMoved = true;

        // Each move is clamped to ±60 and divided by 4, so one event turns at most 15 degrees, and
        // dragging right lowers the angle. The previous tween is killed first so rotations do not
        // overlap.
        delta.x = Mathf.Clamp(delta.x, -60, 60);

        mRoleAngle -= delta.x / 4;
        HOTween.Kill(transform);
        HOTween.To(transform, 0.15f, "localRotation", Quaternion.Euler(0, mRoleAngle, 0));

        return false;
    }

    protected bool OnTouchSelfEnd(DragObject sender)
    {
        return true;
    }

    public void ResetLookAt()
    {
        mRoleAngle = mOrginAngle;
        HOTween.Kill(transform);
        HOTween.To(transform, 0.6f, "localRotation", Quaternion.Euler(0, mRoleAngle, 0));
    }

    public void PoseEnding(string _arg1)
    {
        // The string argument is ignored; the call is only forwarded to subscribers.
        if (OnPoseEnding != null)
        {
            OnPoseEnding();
        }
    }

    public void AniFinish(string _arg1)
    {
        if (OnAniFinish != null)
        {
            OnAniFinish();
        }
    }
}
