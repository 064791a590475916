/*
 * Makes the selected role's model turnable by touch. SuperStart adds a trigger BoxCollider and a
 * DragObject that cannot drag-move the object, then subscribes to its touch events. Horizontal
 * drag deltas turn the model around its vertical axis through short HOTween rotations, and
 * ResetLookAt tweens it back to the yaw recorded at setup.
 */
using UnityEngine;
using Holoville.HOTween;

public class P001Role : Role
{
	protected bool 				mIsMoved;
	protected float				mRoleAngle;
	protected float				mOrginAngle;

	public new static P001Role Replace(GameObject go)
	{
		return Replace<P001Role>(Singleton<GameProgressData>.Instance.SelectRoleKey, go);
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
		BoxCollider collider = gameObject.AddComponent<BoxCollider>();
		collider.size = new Vector3(0.4f, 2.5f, 0.4f);
		collider.center = new Vector3(0f, 1.5f, 0f);
		collider.isTrigger = true;
		
		DragObject dragObject = gameObject.AddComponent<DragObject>();
		dragObject.NoTouchEffect = true;
		dragObject.CanDragMove = false;
		
		dragObject.OnTouchBegin += OnTouchSelfBegin;
		dragObject.OnTouchEnd += OnTouchSelfEnd;
		dragObject.OnMoving += OnMoveSelf;
		// Before InitTouchEvent runs, both angles are still 0, so ResetLookAt would turn the model
		// to yaw 0 rather than to its placed rotation.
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
		
		// A delta of 100 is clamped to 60 and then divided by 4, so the yaw drops by 15 degrees; a
		// delta of -20 raises it by 5 degrees.
		delta.x = Mathf.Clamp(delta.x, -60f, 60f);
		mRoleAngle -= delta.x / 4.0f;

		// Killing the running tween first means each drag step restarts the rotation toward the
		// newest angle.
		HOTween.Kill(transform);
		HOTween.To(transform, 0.15f, "localRotation", Quaternion.Euler(0f, mRoleAngle, 0f));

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
		HOTween.To(transform, 0.6f, "localRotation", Quaternion.Euler(0f, mRoleAngle, 0f));
	}
}
