/*
 * Keeps a serializable list of info records for each registered Schedule and Action and refreshes
 * their time fields every frame. Schedule adds and removes itself through Add and Remove, and the
 * log flag turns on console messages for these events.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 调度器
/// </summary>
public sealed class Scheduler : PrefabSingleton<Scheduler> {
    public bool log = false;

	// Use this for initialization
	void Start () {
	
	}

    public List<ScheduleInfo> scheduleList = new List<ScheduleInfo>();
    public List<ActionInfo> actionList = new List<ActionInfo>();

    public void Remove(Schedule schedule) {
        // Walks backwards so that removing an entry does not shift the ones still to be checked;
        // every record pointing at the schedule is removed, not just the first.
        for (int i = scheduleList.Count - 1; i >= 0; i--) {
            if (scheduleList[i].schedule == schedule) {
                if (log) {
                    Debug.Log("a schedule is over" + scheduleList[i].schedule.gameObject);
                }
                scheduleList.Remove(scheduleList[i]);
            }
        }
    }

    public void Remove(Action action) {
        for (int i = actionList.Count - 1; i >= 0; i--) {
            if (actionList[i].action == action) {
                if (log) {
                    Debug.Log("a action is over" + actionList[i].action.gameObject);
                }
                actionList.Remove(actionList[i]);
            }
        }

    }

    public void Add(Schedule schedule) {
        scheduleList.Add(new ScheduleInfo(schedule));
        if (log) {
            Debug.Log("you have a attach a schedule " + schedule.gameObject);
        }
    }

    public void Add(Action action) {
        actionList.Add(new ActionInfo(action));
        if (log) {
            Debug.Log("you have a attach a action " + action.gameObject);
        }
    }

    void Update() {
        foreach (var item in scheduleList) {
            item.time = item.schedule.time;
            item.interval = item.schedule.interval;
            if (log) {
                // time is the schedule's accumulated fixed-step seconds, so this warns on every
                // frame once a schedule has run past 60 seconds.
                if (item.time > 60) {
                    Debug.LogWarning("you have a shceduler over 1min do you want to close it?" + item.schedule.gameObject);
                }
            }
        }
        foreach (var item in actionList) {
            item.time = item.action.time;
        }
    }
}
