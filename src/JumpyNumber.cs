/// <summary>
/// 数字跳动
/// </summary>
using System.Linq;
using UnityEngine;

[RequireComponent(typeof(UILabel))]
public class JumpyNumber : MonoBehaviour
{
    /// <summary>
    /// 数字跳动的间隔时间
    /// </summary>
    public float TickTime = 0.1f;

    /// <summary>
    /// 数字跳动的幅度
    /// </summary>
    public float JumpyFactor = 0.2f;

    /// <summary>
    /// 前缀
    /// </summary>
    public string PrefixStr = string.Empty;

    /// <summary>
    /// 后缀
    /// </summary>
    public string SuffixStr = string.Empty;

    protected int mValue;
    protected float mTickDelta;
    protected UILabel mValueLab;

    /// <summary>
    /// SetCurValue and Update write through the label cached here, so they rely on Start having run
    /// first.
    /// </summary>
    private void Start()
    {
        mValueLab = this.GetComponent<UILabel>();
    }

    /// <summary>
    /// Target that the shown number counts toward; Update moves mValue one step toward it every
    /// TickTime seconds.
    /// </summary>
    public int ResultValue;

    /// <summary>
    /// 设置数字跳动的当前数值
    /// </summary>
    /// <param name="v">值</param>
    public void SetCurValue(int v)
    {
        mValue = v;
        mValueLab.text = PrefixStr + mValue.ToString() + SuffixStr;
    }

    void Update()
    {
        mTickDelta += Time.deltaTime;

        if (mTickDelta > TickTime)
        {
            mTickDelta = 0f;
            if (ResultValue != mValue)
            {
                int diff = ResultValue - mValue;
                // Step is JumpyFactor of the remaining gap, at least 1: with diff 45 and factor
                // 0.2, (int)9.0 gives 9; with diff 3, (int)0.6 gives 0, raised to 1 so small gaps
                // still close.
                int jumpy = Mathf.Max(1, (int)(Mathf.Abs(diff) * JumpyFactor));
                // diff / |diff| is +1 or -1 and gives the step the sign of the gap; diff cannot be
                // zero here because of the check above.
                jumpy *= diff / Mathf.Abs(diff);

                mValue += jumpy;
                mValueLab.text = PrefixStr + mValue.ToString() + SuffixStr;



                if(Common.IsPlaySoundEffect("Common:clock"))
                {
                     Common.PlaySoundEffect("Common:clock");
                }

            }
        }
    }
}
