/*
 * Pins one world axis of a GameObject's position to the value it had when Start ran, leaving the
 * other two axes free. Start records the whole position once, and Update overwrites only the
 * chosen component every frame.
 */
using UnityEngine;

/// <summary>
/// 保持物体在某个轴上的坐标不变
/// </summary>
public class KeepCoordinate : MonoBehaviour
{
    public enum Axis
    {
        XAXIS = 0,
        YAXIS = 1,
        ZAXIS = 2,
    }

    public GameObject target;
    public Axis axis = Axis.YAXIS;

    private Vector3 originCoordinate = Vector3.zero;

    void Start()
    {
        // With no target set in the Inspector, the component locks its own GameObject.
        if (!target)
            target = gameObject;

        originCoordinate = target.transform.position;
    }

    void Update()
    {
        // Example: with YAXIS and a start position of (1, 2, 3), a move to (5, 9, 7) is corrected
        // to (5, 2, 7).
        if (axis == Axis.XAXIS)
        {
            target.transform.position = new Vector3(originCoordinate.x, target.transform.position.y, target.transform.position.z);
        }
        else if (axis == Axis.YAXIS)
        {
            target.transform.position = new Vector3(target.transform.position.x, originCoordinate.y, target.transform.position.z);
        }
        else if (axis == Axis.ZAXIS)
        {
            target.transform.position = new Vector3(target.transform.position.x, target.transform.position.y, originCoordinate.z);
        }
    }
}
