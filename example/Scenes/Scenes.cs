// Registers every scene and prefab the game loads. Each scene file adds its own Register part.
using UnityEngine;

namespace Example
{
	public static partial class Scenes
	{
		public static void Register()
		{
			EngineHost.Scenes[Host.BootScene] = BuildBoot;
			RegisterCommonPrefabs();
			RegisterTitle();
			RegisterLoading();
			RegisterSelect();
			RegisterP001();
			RegisterP002();
			RegisterP003();
			RegisterPhoto();
		}

		static partial void RegisterTitle();
		static partial void RegisterLoading();
		static partial void RegisterSelect();
		static partial void RegisterP001();
		static partial void RegisterP002();
		static partial void RegisterP003();
		static partial void RegisterPhoto();

		/// <summary>The boot scene: the application object and the splash logos it tweens.</summary>
		static void BuildBoot()
		{
			Build.Obj("Libiigame").transform.localScale = new Vector3(1f, 0f, 1f);
			Build.Obj("Libiigame_1").transform.localScale = new Vector3(1f, 0f, 1f);
			Build.Obj("ReviewVersion");
			Build.Obj("ApplicationScene").AddComponent<ApplicationScene>();
		}
	}
}
