using System.Xml.Serialization;
using TORVILOR;
using DG.Tweening;
using UnityEngine;

/// <summary>
/// 游戏场景中的对象基类
/// </summary>
public class Entity : MonoBehaviour
{
	public event AnimationCompleted OnAnimationCompleted;
	public event AnimationCompletedWithName OnAnimationCompletedWithName;
	public delegate void AnimationCompleted();
	public delegate void AnimationCompletedWithName(string name, Entity sender, int loopTimes);

	/// <summary>
	/// 获取或设置动画播放速度
	/// </summary>
	/// <value>速度</value>
	public float AnimationSpeed
	{
		set
		{
			mAnimationSpeed = value;
			// Before any PlayAnimation mCurrentAnimationName is empty; the speed is still stored
			// and applied by the next PlayAnimation.
			if(animation != null && animation[mCurrentAnimationName] != null)
			{
				animation[mCurrentAnimationName].speed = mAnimationSpeed;
			}
		}
		get { return mAnimationSpeed; }
	}

	/// <summary>
	/// 获取动画播放进度【0，1】
	/// </summary>
	/// <value>进度，非播放中或有问题返回 1</value>
	public float AnimationSchedule
	{
		get
		{
			if(!IsPlaying() || animation[mCurrentAnimationName] == null)
				return 1f;
			// Returns time / length, e.g. 0.5 s into a 2 s clip gives 0.25; time keeps growing on
			// loops, so it can exceed 1.
			return animation[mCurrentAnimationName].time / animation[mCurrentAnimationName].length;
		}
	}

	protected int mLoopTimes = 0;
	protected bool mIsCompleted = false;
	protected string mCurrentAnimationName = string.Empty;
	protected float mMaxAniCompletedProcess = 0.9f;
	protected float mAnimationSpeed = 1f;

	protected string mDelayAniName = string.Empty;
	protected WrapMode mDelayMode = WrapMode.Loop;

	/// <summary>
	/// 动画完成回调
	/// </summary>
	/// <param name="name">动画名称</param>
	protected virtual void OnNotifyAnimationCompleted(string name)
	{

	}

	/// <summary>
	/// 场景自循环逻辑
	/// </summary>
	protected virtual void OnTick()
	{

	}

	/// <summary>
	/// 场景循环前逻辑
	/// </summary>
	protected virtual void OnPreTick()
	{

    }

    /// <summary>
    /// 延时播放动画
    /// </summary>
    protected void DelayPlay()
    {
        // Uses a 0.1 s fade and 0.9 completion point regardless of the original request.
        PlayAnimation(mDelayAniName, mDelayMode, 0.1f, 0.9f);
    }


    /// <summary>
    /// 延时播放指定动作
    /// </summary>
    /// <param name="delay">延时时间</param>
    /// <param name="name">动作名称</param>
    /// <param name="wm">播放模式</param>
    public void DelayPlayAnimation(float delay, string name, WrapMode wm)
    {
        mDelayMode = wm;
        mDelayAniName = name;

        // Invoke calls by method name; renaming DelayPlay breaks this silently. A second call
        // before the delay overwrites the stored name and mode.
        Invoke("DelayPlay", delay);
    }


    /// <summary>
    /// 播放指定动作(callback)
    /// </summary>
    /// <param name="name">动作名称</param>
    /// <param name="fadelength">动作播放渐进时间</param>
    /// <param name="maxAniCompletedProcess">(0 - 1]自动触发完成回调事件的进度,1表示动画播完后触发。</param>
    public virtual void PlayAnimation(string name, float fadelength, float maxAniCompletedProcess = 0.9f)
    {
        PlayAnimation(name, WrapMode.Once, fadelength, maxAniCompletedProcess);
    }

    /// <summary>
    /// 播放指定动作(callback)
    /// </summary>
    /// <param name="name">动作名称</param>
    /// <param name="wm">播放模式</param>
    /// <param name="fadelength">动作播放渐进时间</param>
    /// <param name="maxAniCompletedProcess">(0 - 1]自动触发完成回调事件的进度,1表示动画播完后触发。</param>
    public virtual void PlayAnimation(string name, WrapMode wm, float fadelength, float maxAniCompletedProcess = 0.9f)
    {
        if (animation != null)
        {
            // CrossFade comes first; animation[name] is then indexed directly, so an unknown name
            // fails here rather than being skipped.
            animation.CrossFade(name, fadelength);
            mMaxAniCompletedProcess = maxAniCompletedProcess;
            animation[name].wrapMode = wm;
            animation[name].speed = mAnimationSpeed;

            mCurrentAnimationName = name;
            mIsCompleted = false;
            mLoopTimes = 0;
        }
    }


    // Entity循环
    private void Update()
    {

        OnPreTick();

        AnimationState ani = null;
        if (animation != null)
        {
            ani = animation[mCurrentAnimationName];
        }

        if (ani)
        {
            if (mIsCompleted)
            {
                // While completed, wait for a playing clip's time to wrap to 0 or run past its
                // length; then reset time and re-arm, so a looping clip fires once per loop and a
                // clip that has stopped fires no more.
                if(animation.IsPlaying(mCurrentAnimationName) && (ani.time == 0 || ani.time > ani.length))
                {
                    ani.time = 0;
                    mIsCompleted = false;
                }                
            }
            else
            {
                // Completion fires when the clip stops or its progress reaches
                // mMaxAniCompletedProcess; with the default 0.9 on a 2 s clip that is at 1.8 s.
                if (!animation.IsPlaying(mCurrentAnimationName) || mMaxAniCompletedProcess <= (ani.time / ani.length))
                {
                    mIsCompleted = true;
                    // mLoopTimes is reset to 0 by PlayAnimation, so listeners receive 1 for the
                    // first completion.
                    mLoopTimes++;
                    if (this.OnAnimationCompleted != null)
                    {
                        OnAnimationCompleted();
                    }
                    if (OnAnimationCompletedWithName != null)
                    {
                        OnAnimationCompletedWithName(mCurrentAnimationName, this, mLoopTimes);
                    }

                    // Subclass hook runs after both events, with the same clip name.
                    OnNotifyAnimationCompleted(mCurrentAnimationName);
                }                
            }

        }

        OnTick();
    }


    /// <summary>
    /// 停止动画
    /// </summary>
    public virtual void StopAnimation()
    {
        if (animation != null)
        {
            animation.Stop();
        }
    }

    /// <summary>
    /// 动作是否正播放中
    /// </summary>
    /// <returns>播放状态</returns>
    public bool IsPlaying()
    {
        return this.animation != null ? this.animation.isPlaying : false;
    }


    /// <summary>
    /// 指定名称的动作是否正播放中
    /// </summary>
    /// <param name="name">动作名称</param>
    /// <returns>播放状态</returns>
    public bool IsPlaying(string name)
    {
        return this.animation != null && this.animation.IsPlaying(name);
    }
}
