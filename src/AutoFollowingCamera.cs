/*
 * Orbits the attached camera around a target point. LateUpdate places the camera Height above the
 * target and Distance out along a yaw of Angle, then pulls it in to the nearest BoundaryLayer hit.
 * It can lerp toward that spot, and it aims at a look point that lags behind the target. Update
 * runs ProcessTouch, which changes Height and Angle on one-finger drags and Distance on two-finger
 * pinches, unless the touch began on an NGUI collider or an obstacle-layer object. Reach snaps the
 * camera at once with no clamping or boundary test, and both paths share mLastTargetPos as the
 * look point.
 */
using UnityEngine;

[RequireComponent(typeof(Camera))]
public class AutoFollowingCamera : MonoBehaviour
{
	public GameObject Target;
	/// <summary>
	/// Given in the target's local space and mapped through its localToWorldMatrix, so the offset
	/// turns and scales with the target.
	/// </summary>
	public Vector3 TargetOffset = Vector3.zero;

	public float MinHeight;
	public float Height = 8f;
	public float MaxHeight = 10f;

	public float MinDistance;
	public float Distance = 12f;
	public float MaxDistance = 12f;
	
	public float HeightSlideSpeed = 0.01f;
	/// <summary>
	/// Yaw in degrees around world Y; at 0 the camera sits along world +X from the target.
	/// Horizontal drags change it with no bounds.
	/// </summary>
	public float Angle;
	public float AngleSlideSpeed = 0.125f;
	public float DistanceSlideSpeed = 2f;
	
	public bool OpenSmooth = true;
	public float SmoothFactor = 1.0f;

	/// <summary>
	/// -1 sets every bit, so by default every layer counts as a boundary.
	/// </summary>
	public LayerMask BoundaryLayer = -1;
	/// <summary>
	/// 0 selects no layers, so by default only the NGUI-camera raycast can block camera control.
	/// </summary>
	public LayerMask TouchEventObstacleLayer = 0;

	public bool CanControl = true;

	/// <summary>
	/// Set when a touch began on UI or an obstacle, or while CanControl is false. It stays set
	/// until every touch has ended or been canceled.
	/// </summary>
	protected bool mIsObstacleTouched = false;
	protected float mSimulateDis = 0.0f;

	protected Vector2 mLastScreenPos;
	/// <summary>
	/// Last finger spacing, measured in viewport fractions rather than pixels.
	/// </summary>
	protected float m2PointDistance = 0.0f;

	/// <summary>
	/// The point the camera looks at. With smoothing it lerps toward the real target, so the view
	/// direction lags behind movement.
	/// </summary>
	protected Vector3 mLastTargetPos = Vector3.zero;

	public bool CameraCanMove = true;

	protected Vector3 mLastMousePosition = Vector3.zero;

	public void Reach()
	{
		if (!Target)
		{
			return;
		}

		Vector3 target = Target.transform.localToWorldMatrix.MultiplyPoint(TargetOffset);

		if (CameraCanMove)
		{
			//控制摄像机位置
			Vector3 targetCameraPositon = target +
			                              new Vector3(0.0f, Height, 0.0f);

			// Rotating +X by Angle around Y: with Angle 90 and Distance 12 the offset is
			// (0,0,-12), so the camera sits at target + (0, Height, -12).
			targetCameraPositon +=
				Quaternion.Euler(0.0f, Angle, 0.0f)*
					new Vector3(Distance, 0.0f, 0.0f);
			transform.position = targetCameraPositon;
			transform.LookAt(target, Vector3.up);
		}
		else
		{
			//摄像机位置固定
			transform.LookAt(target, Vector3.up);
		}

		// Syncing the look point to the true target keeps the next smoothed LateUpdate from
		// swinging the view in from an old point.
		mLastTargetPos = target;
	}

	public void ResetLastTargetPos()
	{
		// Puts the look point one unit ahead of the camera, so the smoothed LookAt starts from the
		// current view and turns gradually toward the target.
		mLastTargetPos = transform.position + transform.forward;
	}

	/// <summary>
	/// Needs Target assigned, since there is no null check here. Casts a flat ray from the target
	/// along the Angle direction, ignoring Height, and returns the nearest hit distance, or
	/// float.MaxValue when nothing is hit.
	/// </summary>
	public float CalcDistanceTargetToBoundary()
	{
		float distance = float.MaxValue;

		//发射射线到boundary层,计算边界碰撞
		Vector3 targetStart = Target.transform.localToWorldMatrix.MultiplyPoint(TargetOffset);

		Vector3 bias = Quaternion.Euler(0.0f, Angle, 0.0f)*
			new Vector3(1.0f, 0.0f, 0.0f);

		RaycastHit[] hits = 
			Physics.RaycastAll(targetStart, bias.normalized, Mathf.Infinity, BoundaryLayer.value);

		if (hits != null && hits.Length > 0)
		{
			int hitCount = hits.Length;
			int n = 0;
			for (; n < hitCount; ++n)
			{
				if (hits[n].distance < distance)
				{
					distance = hits[n].distance;
				}
			}
		}

		return distance;
	}

	void LateUpdate()
	{
		if (!Target)
		{
			return;
		}

		Vector3 target = Target.transform.localToWorldMatrix.MultiplyPoint(TargetOffset);

		if (CameraCanMove)
		{
			//修正height和distance避免超过值域
			Height = Mathf.Clamp(Height, MinHeight, MaxHeight);
			// Clamping writes back to the public fields. The touch handlers never clamp, so values
			// they push out of range are corrected here each frame.
			Distance = Mathf.Clamp(Distance, MinDistance, MaxDistance);

			//控制摄像机位置
			Vector3 targetCameraPositon = target +
			                              new Vector3(0.0f, Height, 0.0f);

			targetCameraPositon +=
				Quaternion.Euler(0.0f, Angle, 0.0f)*
					new Vector3(Distance, 0.0f, 0.0f);

			//发射射线到boundary层
			float distance = float.MaxValue;
			Vector3 end = targetCameraPositon;

			Vector3 bias = targetCameraPositon - target;
			// The ray runs from the target toward the desired camera spot and is exactly as long
			// as the offset. RaycastAll returns hits unordered, so the loop keeps the closest one,
			// pulling the camera in front of any boundary in between.
			RaycastHit[] hits = Physics.RaycastAll(target, bias.normalized,
				bias.magnitude, BoundaryLayer.value);

			if (hits != null && hits.Length > 0)
			{
				int hitCount = hits.Length;
				int n = 0;
				for (; n < hitCount; ++n)
				{
					if (hits[n].distance < distance)
					{
						distance = hits[n].distance;
						end = hits[n].point;
					}
				}
			}

			// Lerp uses t = deltaTime*SmoothFactor. At 60 fps with SmoothFactor 1, t≈0.017, so
			// each frame covers about 1.7% of the remaining gap. If t reaches 1, the camera snaps.
			transform.position = OpenSmooth ?
				Vector3.Lerp(transform.position, end, Time.deltaTime*SmoothFactor) : end;

			mLastTargetPos = OpenSmooth ?
				Vector3.Lerp(mLastTargetPos, target, Time.deltaTime*SmoothFactor) : target;

			transform.LookAt(mLastTargetPos, Vector3.up);
		}
		else
		{
			//摄像机位置固定
			mLastTargetPos = OpenSmooth ?
				Vector3.Lerp(mLastTargetPos, target, Time.deltaTime*SmoothFactor) : target;

			transform.LookAt(mLastTargetPos, Vector3.up);
		}
	}

	protected void Update()
	{
		// Input is read in Update and the camera is placed in LateUpdate, so this frame's touches
		// already affect this frame's placement.
		ProcessTouch();
	}

	protected void ProcessTouch()
	{
		if (CanControl)
		{
			//第一步 判断当前是不是碰撞到强占控制的物理对象
			//这里可能包括按钮摇杆，摄象机无权对这些进行控制

			//已经碰撞到障碍不允许操作, 标记复位操作
			if (mIsObstacleTouched)
			{
				// While any touch is still active, all control stays blocked. Once every touch has
				// ended, the flag clears and input below is processed in the same frame.
				if (Input.touchCount != 0)
				{
					for (int i = 0; i < Input.touchCount; i++)
					{
						if (Input.touches[i].phase != TouchPhase.Ended &&
						    Input.touches[i].phase != TouchPhase.Canceled)
						{
							return;
						}
					}
				}

				mIsObstacleTouched = false;
			}
			//检查碰撞
			else
			{
				Vector3 touchPosition = Vector3.zero;
				bool isBegan = false;
				//touch判断
				if (Input.touchCount > 0)
				{
					// Only the first touch's Began phase is tested, so a second finger landing on
					// UI does not block control.
					if (Input.touches[0].phase == TouchPhase.Began)
					{
						isBegan = true;
						touchPosition = Input.touches[0].position;
					}
				}

				if (isBegan)
				{
					//由NGUI响应到摄像机
					Ray ray = UICamera.mainCamera.ScreenPointToRay(touchPosition);
					// Any physics hit along the NGUI camera's ray counts as blocked, whatever its
					// layer.
					mIsObstacleTouched = Physics.Raycast(ray);
					if (!mIsObstacleTouched)
					{
						ray = camera.ScreenPointToRay(touchPosition);
						RaycastHit hitInfo;
						if (Physics.Raycast(ray, out hitInfo))
						{
							// Layer bitmask test: an object on layer 8 gives 1<<8 = 256, and it
							// blocks only if bit 8 is set in TouchEventObstacleLayer.
							mIsObstacleTouched =
								((1 << hitInfo.transform.gameObject.layer) & TouchEventObstacleLayer.value) > 0;
						}
					}
				}
			}

			if (mIsObstacleTouched)
			{
				return;
			}

			//摄像机控制
			if (Input.touchCount == 2)
			{
				Touch t = Input.touches[0];
				Touch t1 = Input.touches[1];

				bool isCanceled = t.phase == TouchPhase.Canceled ||
				                  t.phase == TouchPhase.Ended;
				bool isCanceled1 = t1.phase == TouchPhase.Canceled ||
				                   t1.phase == TouchPhase.Ended;

				if (isCanceled || isCanceled1)
				{
					// The remaining finger's position becomes mLastScreenPos. The next
					// single-finger move then measures its delta from there instead of jumping.
					OnDoubleTouchEnd(isCanceled ? t1.position : t.position, 0.0f);
				}
				else
				{
					if (t.phase == TouchPhase.Began || t1.phase == TouchPhase.Began)
					{
						// Example: fingers at (100,500) and (500,500) on a 1000x1000 screen are
						// 0.4 apart in viewport units, whatever the resolution.
						Vector2 viewportPos = 
							new Vector2(t.position.x/camera.pixelWidth, t.position.y/camera.pixelHeight);

						Vector2 viewportPos1 = 
							new Vector2(t1.position.x/camera.pixelWidth, t1.position.y/camera.pixelHeight);

						OnDoubleTouchBegin((t.position + t1.position)/2,
							(viewportPos - viewportPos1).magnitude);
					}
					else if (t.phase == TouchPhase.Moved || t1.phase == TouchPhase.Moved)
					{
						Vector2 viewportPos = 
							new Vector2(t.position.x/camera.pixelWidth, t.position.y/camera.pixelHeight);

						Vector2 viewportPos1 = 
							new Vector2(t1.position.x/camera.pixelWidth, t1.position.y/camera.pixelHeight);

						OnDoubleMoving((viewportPos - viewportPos1).magnitude);
					}
				}
			}
			else if (Input.touchCount == 1)
			{
				Touch t = Input.touches[0];
				if (t.phase == TouchPhase.Moved)
				{
					OnSingleMoving(t.position);
				}
				else if (t.phase == TouchPhase.Began)
				{
					OnSingleTouchBegin(t.position);
				}
				else if ((t.phase == TouchPhase.Ended || t.phase == TouchPhase.Canceled))
				{
					OnSingleTouchEnd(t.position);
				}
			}
		}
		else
		{
			//不独占操作不能操作直接设置为已经碰撞
			mIsObstacleTouched = true;
		}
	}

	protected void OnSingleTouchBegin(Vector2 posInScreen)
	{
		mLastScreenPos = posInScreen;
	}

	protected void OnSingleMoving(Vector2 posInScreen)
	{
		//计算距离
		Vector2 delta = WJUtils.Pixel2Ngui(posInScreen - mLastScreenPos);

		//控制param
		Height -= delta.y*HeightSlideSpeed;
		// At default speeds, a delta of (100,100) lowers Height by 1 and adds 12.5 degrees to
		// Angle. Dragging up lowers the camera.
		Angle += delta.x*AngleSlideSpeed;

		//last
		mLastScreenPos = posInScreen;
	}

	protected void OnSingleTouchEnd(Vector2 posInScreen)
	{
	}

	protected void OnDoubleTouchBegin(Vector2 focusInScreen, float d)
	{
		m2PointDistance = d;
	}

	protected void OnDoubleMoving(float d)
	{
		//保持两触控点中心的物体不动,触控点屏幕距离变化控制摄像机远近
		Distance -= (d - m2PointDistance)*DistanceSlideSpeed;
		// Spreading fingers from 0.4 to 0.5 with speed 2 cuts Distance by 0.2. Storing d makes
		// each step incremental.
		m2PointDistance = d;
	}

	protected void OnDoubleTouchEnd(Vector2 focusInScreen, float d)
	{
		// Seeds the single-finger baseline, so a pinch that ends with one finger down continues as
		// a drag.
		mLastScreenPos = focusInScreen;
	}
}
