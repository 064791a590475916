/*
 * Replaces every child renderer's materials with targetMaterial at start, then drives their _Rim
 * and _Inside shader floats. While timeEffect is on, FixedUpdate samples rimCurve and insideCurve
 * at Time.fixedTime for each material. RegulateRim instead fades both values in or out over
 * shaderTime through Action tweens. danceState guards it, so repeated calls in the same direction
 * are ignored.
 */
using UnityEngine;

/// <summary>
/// Shader的时间curve效果。。。
/// </summary>
public class ShaderEffect : MatirialReplaceTarget
{
    public bool RimEffect = false;
    public float shaderTime = 1;
    public bool timeEffect = true;

    public AnimationCurve rimCurve;
    public AnimationCurve insideCurve;

    private bool danceState = false;

    protected override void Start()
    {
        // base.Start builds the replacement list and snapshots the originals; ReplaceAllMaterial
        // then applies the target material, leaving originMaterial holding the previous ones.
        base.Start();

        ReplaceAllMaterial();
    }

    void FixedUpdate()
    {
        if (timeEffect)
        {
            foreach (var item in replacementList.List)
            {
                foreach (var mat in item.render.materials)
                {
                    // The first material without _Rim ends this whole FixedUpdate pass, so
                    // renderers after it are not updated in that step.
                    if (!GameUtils.ASSERT(mat.HasProperty("_Rim"), "No rim property in", true))
                        return;

                    // An empty curve is skipped and its property keeps its current value; curves
                    // are sampled at Time.fixedTime, the time since the game started, not since
                    // this component began.
                    if (rimCurve.keys.Length > 0)
                        mat.SetFloat("_Rim", rimCurve.Evaluate(Time.fixedTime));
                    if (insideCurve.keys.Length > 0)
                        mat.SetFloat("_Inside", insideCurve.Evaluate(Time.fixedTime));
                }
            }
        }
    }

    public void RegulateRim(bool show)
    {
        if (RimEffect)
        {
            if (show)
            {
                // danceState records the last direction, so a second show without a hide in
                // between does nothing.
                if (danceState)
                    return;

                danceState = true;

                // A hide fade still running is stopped, so it cannot overwrite the show.
                Action.stopAllAction(gameObject);

                Action.runAction(gameObject, delegate(float time)
                {
                    foreach (var item in replacementList.List)
                    {
                        foreach (var mat in item.render.materials)
                        {
                            if (!GameUtils.ASSERT(mat.HasProperty("_Rim"), "No rim property in", true))
                                return;

                            // Mathf.Lerp clamps its parameter to [0, 1], so _Rim ends at most 1.2;
                            // at 0.5 it is 0.6 and _Inside is 0.5.
                            mat.SetFloat("_Rim", Mathf.Lerp(0, 1.2f, time));
                            mat.SetFloat("_Inside", Mathf.Lerp(0, 1, time));
                        }
                    }
                }, shaderTime);
            }
            else
            {
                // When timeEffect is on and the curves have keys, FixedUpdate writes the same
                // properties each physics step alongside this fade.
                if (!danceState)
                    return;

                danceState = false;

                // 强制停止Action
                Action.stopAllAction(gameObject);

                Action.runAction(gameObject, delegate(float time)
                {
                    foreach (var item in replacementList.List)
                    {
                        foreach (var mat in item.render.materials)
                        {
                            if (!GameUtils.ASSERT(mat.HasProperty("_Rim"), "No rim property out", true))
                                return;

                            // The hide fade starts from the full values 1.2 and 1, not from the
                            // current ones.
                            mat.SetFloat("_Rim", Mathf.Lerp(1.2f, 0, time));
                            mat.SetFloat("_Inside", Mathf.Lerp(1, 0, time));
                        }
                    }
                }, shaderTime);
            }
        }

    }
}
