/*
 * Frees unused assets on Awake and, when usingGC is set, also forces a garbage collection.
 */
using UnityEngine;

public class LoadingBlankScene : MonoBehaviour
{
	public bool usingGC = false;
	protected void Awake()
	{
		Resources.UnloadUnusedAssets();
		if (usingGC) {
			System.GC.Collect();
		}
	}
}
