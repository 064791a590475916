/*
 * Holds the global pool dictionary. Prefab creation and destruction go through optional static
 * delegates, and Unity's Instantiate and Destroy are used when no delegate is assigned.
 */
using System;
using UnityEngine;


// Manages Pools
namespace PathologicalGames
{
	public static class PoolManager
	{
		// Holds the pools
		public static readonly SpawnPoolsDict Pools = new SpawnPoolsDict();
	}
	
	// Instantiate / Destroy delegate handlers
	public static class InstanceHandler
	{
		public delegate GameObject InstantiateDelegate (GameObject prefab, Vector3 pos, Quaternion rot);

		public static InstantiateDelegate InstantiateDelegates;

		public delegate void DestroyDelegate (GameObject instance);

		public static DestroyDelegate DestroyDelegates;
		
		internal static GameObject InstantiatePrefab (GameObject prefab, Vector3 pos, Quaternion rot)
		{
			// If several handlers are combined into this multicast delegate, only the last
			// handler's returned GameObject is used.
			if (InstantiateDelegates != null)
				return InstantiateDelegates(prefab, pos, rot);
			
			return UnityEngine.Object.Instantiate(prefab, pos, rot) as GameObject;
		}
		
		internal static void DestroyInstance(GameObject instance)
		{
			if (DestroyDelegates != null)
				DestroyDelegates(instance);
			else
				UnityEngine.Object.Destroy (instance);
		}
		
	}
}
