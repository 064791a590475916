// The Select scene (choose a princess, open the photo album, the popup menu) and the particle
// prefab it loads.
using UnityEngine;

namespace Example
{
	public static partial class Scenes
	{
		static partial void RegisterSelect()
		{
			EngineHost.Scenes["Select"] = BuildSelect;
			EngineHost.Prefabs["Particles/home/choice"] = () =>
			{
				GameObject root = Build.Obj("choice");
				root.AddComponent<ParticleSystem>();
				return root;
			};
		}

		/// <summary>
		/// The page object, the common page objects, and under Art the four role roots 1001_Root ..
		/// 1004_Root (touched to choose) with their models princess@choose01 .. 04, and PhotoAlbum.
		/// </summary>
		static void BuildSelect()
		{
			Page();
			GameObject art = Build.Obj("Art");
			for (int i = 1; i <= 4; i++)
			{
				GameObject root = Build.Obj((1000 + i) + "_Root", art, new Vector3(-3f + 2f * (i - 1), 0f, 0f));
				root.AddComponent<NGUIEventDelegate>();
				BoxCollider box = root.AddComponent<BoxCollider>();
				box.size = new Vector3(1f, 2f, 1f);
				box.center = new Vector3(0f, 1f, 0f);

				GameObject model = Build.Obj("princess@choose0" + i, root);
				Animator animator = model.AddComponent<Animator>();
				animator.AddState("choose", 2f, true, 0);
				animator.AddState("touch", 2f, false, 0);
				animator.AddState("open", 1f, true, 1);
				animator.AddState("blink", 0.3f, false, 1);
				animator.AddExit("blink", "open");
				animator.AddState("none", 1f, true, 2);
				animator.AddState("talk", 3f, false, 2);
				Build.Obj("location_hair", model, new Vector3(0f, 1.6f, 0f));
				Build.Obj("Epos3", model, new Vector3(0f, 1f, 0f));
			}
			GameObject album = Build.Obj("PhotoAlbum", art, new Vector3(0f, 0f, 2f));
			album.AddComponent<NGUIEventDelegate>();
			album.AddComponent<BoxCollider>();
			Build.Obj("SelectScene").AddComponent<SelectScene>();
		}
	}
}
