// Stand-in for Path-o-logical's PoolManager types SpawnPool and SpawnPoolsDict (the project keeps
// PoolManager and InstanceHandler in src/PathologicalGames/PoolManager.cs). A pool registers in
// PoolManager.Pools under its object's name when it wakes; Spawn makes a new active copy of the
// named prefab (from the host-set `prefabs` list, else a direct child of the pool with that
// name), placed under the pool. No reuse of despawned copies.
using System.Collections.Generic;
using UnityEngine;

namespace PathologicalGames
{
	public class SpawnPool : MonoBehaviour
	{
		/// <summary>The prefabs this pool spawns, by name (host-set).</summary>
		public List<Transform> prefabs = new List<Transform>();

		// Registers in PoolManager.Pools (the shared SpawnPoolsDict registry) under the object's name.
		void Awake()
		{
			SpawnPoolsDict.Register(this);
		}

		void OnDestroy()
		{
			SpawnPoolsDict.Unregister(this);
		}

		/// <summary>A new active copy of the prefab named prefabName, under this pool, named like the prefab.</summary>
		public Transform Spawn(string prefabName)
		{
			Transform prefab = FindPrefab(prefabName);
			if (prefab == null)
			{
				Debug.LogError("SpawnPool " + gameObject.name + ": no prefab named " + prefabName);
				return null;
			}
			GameObject go = Object.Instantiate(prefab.gameObject, prefab.position, prefab.rotation) as GameObject;
			go.name = prefab.gameObject.name;
			go.transform.SetParent(transform, true);
			if (!go.activeSelf)
			{
				go.SetActive(true);
			}
			return go.transform;
		}

		Transform FindPrefab(string prefabName)
		{
			if (prefabs != null)
			{
				for (int i = 0; i < prefabs.Count; i++)
				{
					if (prefabs[i] != null && prefabs[i].gameObject.name == prefabName)
					{
						return prefabs[i];
					}
				}
			}
			Transform t = transform;
			for (int i = 0; i < t.childCount; i++)
			{
				if (t.GetChild(i).gameObject.name == prefabName)
				{
					return t.GetChild(i);
				}
			}
			return null;
		}
	}

	/// <summary>
	/// The pools by name. The project's PoolManager.Pools is one of these; pools register in it
	/// when they wake, even before the game first touches PoolManager, so every SpawnPoolsDict is a
	/// view of one shared registry.
	/// </summary>
	public class SpawnPoolsDict
	{
		static Dictionary<string, SpawnPool> sPools = new Dictionary<string, SpawnPool>();

		// The registry is emptied when the engine is reset (its pools are gone).
		static SpawnPoolsDict()
		{
			EngineHost.Resetting += sPools.Clear;
		}

		public SpawnPoolsDict()
		{
		}

		internal static void Register(SpawnPool pool)
		{
			sPools[pool.gameObject.name] = pool;
		}

		internal static void Unregister(SpawnPool pool)
		{
			SpawnPool registered;
			if (sPools.TryGetValue(pool.gameObject.name, out registered) && ReferenceEquals(registered, pool))
			{
				sPools.Remove(pool.gameObject.name);
			}
		}

		public PathologicalGames.SpawnPool this[string key]
		{
			get
			{
				SpawnPool pool;
				if (!sPools.TryGetValue(key, out pool))
				{
					throw new KeyNotFoundException("No SpawnPool named " + key);
				}
				return pool;
			}
		}
	}
}
