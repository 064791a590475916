using UnityEngine;

/// <summary>
/// Sits on each dance particle and remembers whether the player switched it on, so a pause and
/// resume restarts only the open ones.
/// </summary>
public class CustomMark : MonoBehaviour
{
	public bool open;
}
