/*
 * Runs a ParticleEmitter through a delayed start, a timed emission and a stop that can destroy the
 * object. Generate loads a prefab from Resources, parents and positions it, and makes sure it
 * carries this component; Awake turns emission off, and Update waits StartDelayTime before
 * emitting, then calls Stop once EmitTime has passed.
 */
using UnityEngine;

[RequireComponent(typeof(ParticleEmitter))]
public class ParticleControl : MonoBehaviour {


	public enum ParticleState
	{
		ParticleStateStart,
		ParticleStateEmitting,
		ParticleStateFinish
	}
	public float DestoryDelay = 2;
	public bool IsAutoDestroy = true;

	public float StartDelayTime;//开始播放时间
	public float EmitTime;		//播发持续时间

	protected float mCurrentDelayTime;//当前已播放时间
	protected float mCurrentEmitTime;//当前已播发持续时间
	protected ParticleEmitter mEmiter;
	protected ParticleState mState;

	public static ParticleControl Generate(GameObject parent, Vector3 offset, string particleName)
	{
		// The prefab path repeats the name, so particleName Spark loads Particles/Spark/Spark.
		GameObject particle = Instantiate(Resources.Load("Particles/" + particleName + "/" + particleName )) as GameObject;
        particle.transform.parent = parent.transform;
		particle.transform.localScale = Vector3.one;
		particle.transform.localRotation = Quaternion.identity;
		particle.transform.localPosition = offset;
		// Only the root object takes the parent's layer; child objects keep their own.
		particle.layer = parent.layer;

		ParticleControl pc = particle.GetComponent<ParticleControl>();

		if(pc == null)
		{
			pc = particle.AddComponent<ParticleControl>();
		}

		return pc;
	}

	void Awake () {
		mCurrentDelayTime = 0;
		mCurrentEmitTime = 0;
		mEmiter = GetComponent<ParticleEmitter>();
		mEmiter.emit = false;
		mState = ParticleState.ParticleStateStart;
	}


	/// <summary>
	/// Starts emitting at once, skipping any start delay.
	/// </summary>
	public void Emit(float duration)
	{
		mCurrentEmitTime = 0;
		EmitTime = duration;
		mEmiter.emit = true;
		mState = ParticleState.ParticleStateEmitting;
	}

	public void Pause()
	{
		mEmiter.emit = false;
	}

	public void Resume()
	{
		mEmiter.emit = true;
	}

	/// <summary>
	/// Only re-arms the delay; emission begins from Update once delay seconds have passed.
	/// </summary>
	public void Emit(float delay, float duration)
	{
		mCurrentEmitTime = 0;
		EmitTime = duration;
		StartDelayTime = delay;
		mCurrentDelayTime = 0;
		mState = ParticleState.ParticleStateStart;
	}
	
	public void Stop()
	{
		mState = ParticleState.ParticleStateFinish;
		mEmiter.emit = false;

		if(IsAutoDestroy)
		{
			// Delayed so particles already emitted can still show for DestoryDelay seconds.
			Destroy(gameObject, DestoryDelay);
		}
	}

	void Update () 
	{
		switch (mState)
		{
		case ParticleState.ParticleStateStart:
		{
			if(mCurrentDelayTime < StartDelayTime)
			{
				mCurrentDelayTime += Time.deltaTime;
				mEmiter.emit = false;				
			}
			else
			{
				mEmiter.emit = true;
				mState = ParticleState.ParticleStateEmitting;
			}
		}
			break;
		case ParticleState.ParticleStateEmitting:
		{
			// An EmitTime below 0.01 leaves the emitter running with no automatic stop.
			if (EmitTime < 0.01f)// 防止 EmitTime = 0的情况
				break;

			// Example: EmitTime 1 at 60 frames per second stops on the first frame after the
			// summed deltas reach 1, roughly 61 frames in.
			if(mCurrentEmitTime < EmitTime)
			{
				mCurrentEmitTime += Time.deltaTime;
			}
			else
			{
				Stop();
			}
		}
			break;
		case ParticleState.ParticleStateFinish:
		{

		}
			break;
		}
	}
}
