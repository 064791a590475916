/*
 * Runs a per-tick callback over a fixed duration: once Run is set true, the next Update schedules
 * action through InvokeRepeating every Time.fixedDeltaTime after delayTime and registers with the
 * Scheduler singleton. Each tick passes normalized progress to step and then advances it. Once
 * progress passes 1, overCall fires and setting Run false cancels the repeat, unregisters the
 * component and destroys it. Static helpers create, stop, pause or resume the Action components on
 * one GameObject.
 */
using UnityEngine;
using System;

public delegate void ED_Void_F(float deltatime);

public class Action : MonoBehaviour
{

	/// <summary>
	/// Receives normalized progress from 0 to about 1, not elapsed seconds.
	/// </summary>
	public event ED_Void_F step;
	public event ED_Void overCall;
	/// <summary>
	/// Normalized progress, raised by fixedDeltaTime / duration on each unpaused tick.
	/// </summary>
	public float time;
	public float duration = 1.0f;
	public float delayTime;
	private bool run;
	private bool start;
	public bool pause;

	public bool Run
	{
		get
		{
			return run;
		}
		// Setting true only marks the action; Update does the scheduling. Setting false tears it
		// down at once.
		set
		{
			run = value;
			if (!run)
			{
				this.CancelInvoke("action");

				PrefabSingleton<Scheduler>.Instance.Remove(this);

				Destroy(this);
			}
		}
	}

	// Use this for initialization
	void Start()
	{

	}

	// Update is called once per frame
	void Update()
	{
		// The start flag makes scheduling happen only once, even though Run stays true.
		if (run && !start)
		{
			start = true;
			this.CancelInvoke("action");
			InvokeRepeating("action", delayTime, Time.fixedDeltaTime);
			PrefabSingleton<Scheduler>.Instance.Add(this);
			return;
		}
	}

	void action()
	{
		if (!pause)
		{
			// Keeps the division below from being by zero or from giving negative progress.
			if (duration <= 0)
			{
				duration = 1;
			}
			// With duration 0.5 and fixedDeltaTime 0.02 each tick adds 0.04, so step runs about 26
			// times (0, 0.04, … ~1.0) before the else branch fires on the next tick.
			if (time <= 1)
			{
				if (step != null)
				{
					step(time);
				}
			}
			else
			{
				if (overCall != null)
				{
					overCall();
				}
				time = 0;
				// The component is destroyed, but the increment below still runs in this call.
				Run = false;
			}
			time += Time.fixedDeltaTime / duration;
		}
	}

	public static void stopActionByName(GameObject target, string actionName)
	{
		Action[] actions = target.GetComponents<Action>();
		foreach (Action item in actions)
		{
			// Component.name returns the GameObject's name, so this compares the target's own
			// name.
			if (item.name == actionName)
			{
				item.Run = false;
				if (PrefabSingleton<Scheduler>.Instance.log)
				{
					Debug.LogWarning("you stop a action! " + target);
				}
			}
		}
	}

	public static void stopAllAction(GameObject target)
	{
		Action[] actions = target.GetComponents<Action>();
		foreach (Action item in actions)
		{
			item.Run = false;
		}
		if (PrefabSingleton<Scheduler>.Instance.log)
		{
			Debug.LogWarning("you stop all action! " + target);
		}
	}

	public static void pauseAllAction(GameObject target)
	{
		Action[] actions = target.GetComponents<Action>();
		foreach (Action item in actions)
		{
			item.pause = true;
		}
		if (PrefabSingleton<Scheduler>.Instance.log)
		{
			Debug.LogWarning("you pause all action " + target);
		}
	}

	public static void resumeAllAction(GameObject target)
	{
		Action[] actions = target.GetComponents<Action>();
		foreach (Action item in actions)
		{
			item.pause = false;
		}
		if (PrefabSingleton<Scheduler>.Instance.log)
		{
			Debug.LogWarning("you resume all action " + target);
		}
	}

	public static Action runAction(GameObject gameObject, ED_Void_F call, float duration)
	{
		// Run is set before duration on purpose: nothing starts until the next Update, so the
		// fields below are in place by then.
		Action a = gameObject.AddComponent<Action>();
		a.Run = true;
		a.duration = duration;
		a.step += call;
		return a;
	}

	public static Action runAction(GameObject gameObject, ED_Void_F call, float duration, float delay)
	{
		Action a = gameObject.AddComponent<Action>();
		a.Run = true;
		a.duration = duration;
		a.delayTime = delay;
		a.step += call;
		return a;
	}
}
