/*
 * Sets the global Time.timeScale from a start mode chosen in the inspector, and keeps applying it.
 */
using UnityEngine;

public class TimeManager : MonoBehaviourBase {
    public enum StartType { Normal, Fast, Slow }


    [Range(0, 5)]
    public float timeScale = 1;
    public float fastRate = 3;
    public float slowRate = 0.5f;
    public StartType startType = StartType.Fast;

    // Use this for initialization
    void Start () {
        switch (startType) {
            case StartType.Fast:
                timeScale = fastRate;
                break;
            case StartType.Slow:
                timeScale = slowRate;
                break;
        }
	}
	
	// Update is called once per frame
	void Update () {
        // Written on every frame, so changes made to Time.timeScale elsewhere are overwritten
        // while this component runs.
        Time.timeScale = timeScale;
	}
}
