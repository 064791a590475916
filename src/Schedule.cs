/*
 * Runs a callback on a timer: a Schedule component fires its step event with the time it has
 * accumulated once every interval, after an optional delay, either repeatedly or only once. The
 * static helpers add a Schedule to a GameObject, set Run to true and attach the callback. On the
 * next Update the Schedule starts an InvokeRepeating tick at the fixed timestep and registers with
 * the Scheduler singleton, which holds ScheduleInfo records.
 */
using UnityEngine;

public class Schedule:MonoBehaviour{
    /// <summary>
    /// Seconds of fixed-step time counted since ticking began; passed to step and reset to 0 after
    /// a one-shot fires.
    /// </summary>
    public float time = 0.0f;
    public bool exeOnce = false;
    public float interval = Time.fixedDeltaTime; //执行的 间隔时间
    public float delayTime = 0; //开始执行前的延时
    private float subTime = 0.0f; //减的时间    
    private bool run = false;
    private bool start = false;
    public bool pause = false;

    public event ED_Void_F step;

    public bool Run {
        get {
            return run;
        }
        // Turning Run on only sets the flag, and ticking starts in the next Update. Turning it off
        // removes this schedule from the Scheduler and destroys the component, even if it never
        // started.
        set {
            run = value;
            if (!run) {
                PrefabSingleton<Scheduler>.Instance.Remove(this);
                Destroy(this);
            }
        }
    }

    void Start() {
    }

    void Update() {
        // start is never cleared, so the repeating tick and the registration happen once per
        // component.
        if (run && !start) {
            start = true;
            InvokeRepeating("schedule", delayTime, Time.fixedDeltaTime);
            PrefabSingleton<Scheduler>.Instance.Add(this);
        }
    }

    private void schedule() {
        // A paused tick returns before time and subTime advance, so paused time is not counted.
        if (pause) {
            return;
        }
        // subTime starts at 0, so the first tick does not fire unless interval is 0 or less. With
        // interval equal to a fixed step of 0.02 s, the second tick sees subTime 0.02 and fires,
        // then subTime restarts from 0.
        if (interval - subTime <= 0) {
            subTime = 0;
            if (step != null) {
                step(time);
            }
            if (exeOnce == true) {
                time = 0;
                Run = false;
            }
        }
        time += Time.fixedDeltaTime;
        subTime += Time.fixedDeltaTime;
    }

    public static void stopScheduleByName(GameObject target, string scheduleName) {
        Schedule[] ss = target.GetComponents<Schedule>();
        foreach (var ins in ss) {
            if (ins.name == scheduleName) {
                ins.Run = false;
                if (Scheduler.Instance.log) {
                    Debug.LogWarning("you stop a shcedule! " + target);
                }
            }
        }
    }

    public static void stopAllSchedule(GameObject target) {
        Schedule[] s = target.GetComponents<Schedule>();
        foreach (var ins in s) {
            ins.Run = false;
        }
        if (Scheduler.Instance.log) {
            Debug.LogWarning("you stop all shcedule! " + target);
        }
    }

    public static void pauseAllSchedule(GameObject target) {
        Schedule[] s = target.GetComponents<Schedule>();
        foreach (var ins in s) {
            ins.pause = true;
        }
        if (Scheduler.Instance.log) {
            Debug.LogWarning("you pause all shcedule " + target);
        }
    }

    public static void resumeAllSchedule(GameObject target) {
        Schedule[] s = target.GetComponents<Schedule>();
        foreach (var ins in s) {
            ins.pause = false;
        }
        Debug.LogWarning("you resume all shcedule " + target);
    }


    /// <summary>
    /// Schedule once on ed.
    /// </summary>
    /// <returns>The once on ed.</returns>
    /// <param name="gameObject">Game object.</param>
    /// <param name="call">Call.</param>
    /// <param name="delay">Delay.</param>
    public static Schedule scheduleOnce(GameObject gameObject, ED_Void_F call,float delay) {
        // Run is set before delayTime here, which still works because delayTime is read only when
        // Update starts the InvokeRepeating.
        Schedule _schedule = gameObject.AddComponent<Schedule>();
        _schedule.Run = true;
        _schedule.delayTime = delay;
        _schedule.exeOnce = true;
        _schedule.step += call;
        return _schedule;
    }

    public static Schedule schedule(GameObject gameObject, ED_Void_F call) {
        Schedule _schedule = gameObject.AddComponent<Schedule>();
        _schedule.Run = true;
        _schedule.step += call;
        return _schedule;
    }

    public static Schedule schedule(GameObject gameObject, ED_Void_F call, float delay) {
        Schedule _schedule = gameObject.AddComponent<Schedule>();
        _schedule.Run = true;
        _schedule.delayTime = delay;
        _schedule.step += call;
        return _schedule;
    }
}

[System.Serializable]
public class ScheduleInfo {

    public ScheduleInfo(Schedule schedule) {
        this.targetName = schedule.gameObject.name;
        this.time = schedule.time;
        this.interval = schedule.interval;
        this.schedule = schedule;
    }

    public string targetName;
    public float time;
    public float interval;

    public Schedule schedule;
}

[System.Serializable]
public class ActionInfo {

    public ActionInfo(Action action) {
        this.targetName = action.gameObject.name;
        this.time = action.time;
        this.duration = action.duration;
        this.action = action;
    }

    public string targetName;
    public float time;
    public float duration;
    public Action action;
}
