/*
 * A singleton on-screen debug overlay: messages are drawn in OnGUI as stacked buttons, and the
 * static Log methods tag each message with a colour by severity and can echo it to the Unity
 * console. Every ClearTime seconds the message and line lists are emptied, and with AutoDestroy
 * set the overlay's GameObject is destroyed.
 */
using UnityEngine;
using System.Collections.Generic;
public class ScreenDebug : PrefabSingleton<ScreenDebug> {
    static public Color debugColor = Color.white;
    static public float ClearTime = 3;
    static Color lineColor = Color.red;
    private float elapsedTime;    
    public bool AutoDestroy = true;
    List<string> messages = new List<string>();
    List<Line> lineMessages = new List<Line>();
    
    // Use this for initialization
    void Start () {
	}
        
    void Update() {
        // Time.deltaTime is scaled by Time.timeScale, so with the default ClearTime of 3 the lists
        // clear after about three seconds of scaled time.
        if (elapsedTime < ClearTime) {
            elapsedTime += Time.deltaTime;
        } else {
            messages.Clear();
            lineMessages.Clear();
            elapsedTime = 0;
            if (AutoDestroy) {
                Destroy(gameObject);
            }
        }
    }
    
    void Display() {
        for (int i = 0; i < messages.Count; i++) {
            GUIStyle style = new GUIStyle(GUI.skin.button);
            style.fontSize = 20;
            style.normal.textColor = debugColor;
            // Each message gets its own area 30 px above the one before: index 0 starts 50 px from
            // the bottom and index 1 starts 80 px from it, so later messages stack upward.
            GUILayout.BeginArea(new Rect(0, Screen.height - 50 - (i * 30), Screen.width, Screen.height));
            GUILayout.Button(messages[i], style);
            GUILayout.EndArea();
        }
    }
    
    private static void DebugScreen(string message, Color color, float duration) {
    }
    
    static public void Log(string message, float duration = 3, bool logInConsole = true) {        
        DebugScreen(message, Color.white, duration);
        if (logInConsole) {
            Debug.Log(message);
        }
    }
    
    static public void LogError(string message, float duration = 3, bool logInConsole = true) { 
        DebugScreen(message, Color.red, duration);
        if (logInConsole) {
            Debug.LogError(message);
        }
    }
    
    static public void LogWarning(string message, float duration = 3, bool logInConsole = true) {        
        DebugScreen(message, Color.yellow, duration);
        if (logInConsole) {
            Debug.LogWarning(message);
        }
    }

    static public void DrawLine(Vector3 end, Vector3 start, Color color, float duration = 3, bool logInConsole = true) {
    }

    static public void DrawLine(Vector3 end, Vector3 start, float duration = 3, bool logInConsole = true) {
        DrawLine(end, start, Color.red, duration, logInConsole);
    }
    
    void OnGUI() {
        Display();
    }
    
    public struct Line {
        public Vector3 start;
        public Vector3 end;
    }
}
