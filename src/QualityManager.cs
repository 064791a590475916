/*
 * Picks a quality level at start and toggles vignetting effects to match, keeping the level in a
 * static field. With autoChoseQualityOnStart set, AutoDetectQuality always chooses Low, which
 * disables every vignette. Medium and Highest enable them.
 */
using UnityEngine;

/// <summary>
/// 画质管理，根据画质开关特效
/// </summary>
public class QualityManager : MonoBehaviour
{
    public enum Quality
    {
        Low = 200,
        Medium = 210,
        Highest = 500,
    }

    public Vignetting[] vignt;
    public bool autoChoseQualityOnStart = true;
    public Quality currentQuality = Quality.Medium;

    /// <summary>
    /// Static copy of the applied level, so other scripts can read it without a reference to this
    /// component; it is set each time ApplyAndSetQuality runs.
    /// </summary>
    public static Quality quality = Quality.Medium;

    void Start()
    {
        if (vignt.Length < 1)
            Debug.LogError("No Vignet");

        if (autoChoseQualityOnStart)
            AutoDetectQuality();

        ApplyAndSetQuality(currentQuality);
    }

    private void AutoDetectQuality()
    {
        currentQuality = Quality.Low;

        Debug.Log(Application.platform + " " + currentQuality.ToString() + " ANDROID");
    }

    private void ApplyAndSetQuality(Quality newQuality)
    {
        quality = newQuality;

        if (quality == Quality.Low)
        {
            EnableFx(vignt, false);
        }
        else if (quality == Quality.Medium)
        {
            EnableFx(vignt, true);
        }
        else
        {
            EnableFx(vignt, true);
        }
    }

    /// <summary>
    /// Unity's bool conversion is false for null or destroyed objects, so such entries in vignt are
    /// skipped.
    /// </summary>
    private void EnableFx(MonoBehaviour fx, bool enable)
    {
        if (fx)
            fx.enabled = enable;
    }

    private void EnableFx(MonoBehaviour[] fx, bool enable)
    {
        foreach (var f in fx)
        {
            EnableFx(f, enable);
        }
    }
}
