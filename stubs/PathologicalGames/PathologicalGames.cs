using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace PathologicalGames
{
	public partial class SpawnPool : UnityEngine.MonoBehaviour
	{
		public Transform Spawn(string prefabName) => throw null;
	}

	public partial class SpawnPoolsDict
	{
		public PathologicalGames.SpawnPool this[string key] { get => throw null; set { } }
	}

}
