/*
 * Chooses what the follow camera tracks each frame: the selected role's CameraWatch object or, in
 * midMode, an added child placed halfway between that object and the prince's PrinceWatch object.
 * Start runs RoleChange.Start first, so role is set before its children are searched.
 */
using System;
using DG.Tweening;
using UnityEngine;
using Object = UnityEngine.Object;

public class TargetChange : RoleChange
{
    public GameObject prince;
    public AnimationCamera followCamera;
    public bool midMode = false;

    private GameObject middle;
    private GameObject princesswatch;
    private GameObject princewatch;
    
	private void Start ()
	{
        base.Start();

        if (!followCamera)
            followCamera = GetComponentInChildren<AnimationCamera>();

        if (midMode)
        {
            if (!prince)
                Debug.LogError("No Prince");

            middle = NGUITools.AddChild(gameObject);
			
            //找灯
            princewatch = WJUtils.FindGameObjectByNameInAllChildren(prince, "PrinceWatch");
        }

        princesswatch = WJUtils.FindGameObjectByNameInAllChildren(role, "CameraWatch");
	}

	private void Update ()
	{
		if (midMode)
		{
			//中间点是两个灯的中心点
			middle.transform.position = (princewatch.transform.position + princesswatch.transform.position) / 2;
			// The midpoint's yaw is the role watch's yaw plus 90 degrees, so 30 gives 120; pitch
			// and roll are zeroed.
			middle.transform.rotation = Quaternion.Euler(0, princesswatch.transform.eulerAngles.y + 90, 0);

			followCamera.Target = middle;
		}
		else
		{
			followCamera.Target = princesswatch;
		}
	}
}
