/*
 * Base MonoBehaviour giving subclasses two inspector flags: showGUI and debugLog.
 */
using UnityEngine;

public class MonoBehaviourBase : MonoBehaviour {
	public bool showGUI = false;
	public bool debugLog = true;
}
