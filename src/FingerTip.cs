using UnityEngine;

public class FingerTip : MonoBehaviour {
	private bool tipRun=false;
	SkeletonAnimation mTipFinger;
	private float currentTime=0;
	/// <summary>
	/// 设置间隔时间
	/// </summary>
	public float intervalTime=6;
	/// <summary>
	/// 设置持续时间
	/// </summary>
	public float durationTime=6;
	/// <summary>
	/// 开启提示
	/// </summary>
	/// <value><c>true</c> if enable tip; otherwise, <c>false</c>.</value>
	public bool EnableTip{
		get{return tipRun;}
		// Setting the flag restarts the timer; turning it off also hides the finger right away.
		set{
			currentTime=0;
			tipRun=value;
			//如果不开启,将动画名设置为空
			if(!value){
				mTipFinger.AnimationName=string.Empty;
				mTipFinger.skeleton.a=0;
			}
		}
	}//end enableTip

	// Use this for initialization
	void Start () {
		mTipFinger=gameObject.GetComponent<SkeletonAnimation>();
		//初始化不显示
		mTipFinger.AnimationName=string.Empty;
		mTipFinger.skeleton.a=0;
	}//endstart

	// Update is called once per frame
	void Update () {
		if(tipRun){
			// Cycle: hidden for intervalTime, then shown for durationTime, then back to 0. With
			// the defaults, 6 seconds each.
			if(currentTime>=intervalTime){
				if(currentTime>=(intervalTime+durationTime)){
					//重置起始时间
					currentTime=0;
					//设置图像透明
					mTipFinger.AnimationName=string.Empty;
					mTipFinger.skeleton.a=0;
				}else{
					//有过了intervalTime时间,动画播放
					mTipFinger.AnimationName="animation";
					mTipFinger.skeleton.a=1;
				}
			}
			//不断增加,记录使用的时间
			currentTime+=Time.deltaTime;
		}
	}//end update
}//end FingerTip
