using TORVILOR;
using UnityEngine;

/// <summary>
/// 改变人物的SpringSkeleton组件的动态硬度
/// </summary>
public class ChangeSpring : MonoBehaviour
{
    public float destDynamic = 0.3f;
    SpringSkeleton[] skeleton = new TORVILOR.SpringSkeleton[0];

    // Use this for initialization
    void Start()
    {
        change();
    }

    // Update is called once per frame
    void Update()
    {
        // Runs every frame, so skeletons added later and any outside change to DynamicRatio are
        // set back to destDynamic.
        change();
    }

    private void change()
    {
        skeleton = GetComponentsInChildren<SpringSkeleton>();

        foreach (var s in skeleton)
        {
            if (s.DynamicRatio != destDynamic)
                s.DynamicRatio = destDynamic;
        }
    }
}
