/*
 * Each frame aligns the object's forward with the main camera's forward; subclasses can override
 * OnUpdate.
 */
using UnityEngine;

/*
 * 3D空间里，用于计算自身朝向的类型, 使无论当前摄像机角度如何，他都保持正对着摄像头
 */
public class BillBoard : MonoBehaviour
{
	void Update()
	{
		OnUpdate();
	}

	protected virtual void OnUpdate()
	{
		//LookAt始终让物体的Z坐标正对着target参数 (main.forward)
		Vector3 v = transform.position + Camera.main.transform.forward;
		transform.LookAt(v);
	}
}
