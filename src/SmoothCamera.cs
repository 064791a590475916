/*
 * Keeps the camera behind and above Target. Init snaps it to Height above and Distance behind
 * along the target's yaw. LateUpdate then eases height, yaw and distance toward those values at
 * rates scaled by deltaTime, and aims at a point Rise above the target.
 */
using UnityEngine;

[RequireComponent(typeof(Camera))]
public class SmoothCamera : MonoBehaviour {

	
	public GameObject Target;
	public float Height = 3;
	public float Distance = 5;
	
	public float Rise = 0.0f;
	
	public float HeightAdvance = 1;
	
	public float AngleAdvance = 1;
	
	public float DistanceAdvance = 3;
	
	protected float mLastRotateY;
	
	protected float mLastDistance;
	
	
	/// <summary>
	/// Seeds mLastRotateY and mLastDistance from the target; without this call both start at 0, so
	/// the camera eases out from zero distance.
	/// </summary>
	public void Init()
	{
		transform.position = Target.transform.position + Vector3.up.normalized * Height;
		transform.position -= Quaternion.Euler(0, Target.transform.rotation.eulerAngles.y, 0) * Vector3.forward * Distance; 
	
		transform.LookAt(Target.transform.position + Vector3.up.normalized * Rise);
	
		mLastRotateY = Target.transform.rotation.eulerAngles.y;
		mLastDistance = Distance;
	}
	
	void LateUpdate()
	{
		if(!Target){
		    return;
		}
		
		mLastDistance = Mathf.Lerp(mLastDistance,Distance,Time.deltaTime * DistanceAdvance);
		
		float curheight = Target.transform.position.y + Height;
		// The lerp runs on the camera's world y and is then turned back into an offset. For
		// example, with target y=0, Height 3, camera y 1, HeightAdvance 1 and deltaTime 0.02, this
		// gives 1 + 2*0.02 = 1.04.
		curheight = Mathf.Lerp(transform.position.y, curheight, HeightAdvance * Time.deltaTime);
		curheight -= Target.transform.position.y;
		
		float angle = Target.transform.rotation.eulerAngles.y;
		angle = Mathf.LerpAngle(mLastRotateY,angle,AngleAdvance * Time.deltaTime);
		mLastRotateY = angle;
		
		transform.position = Target.transform.position + Vector3.up.normalized * curheight;
		transform.position -= Quaternion.Euler(0, angle, 0) * Vector3.forward * mLastDistance; 
	
		transform.LookAt(Target.transform.position + Vector3.up.normalized * Rise);
	}
}
