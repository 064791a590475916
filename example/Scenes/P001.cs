// The P001 scene (makeup: tap or brush makeup on the princess) and the prefabs only P001 loads.
using UnityEngine;

namespace Example
{
	public static partial class Scenes
	{
		/// <summary>The makeup tabs, in the order they show (the first is the one opened on entry).</summary>
		static readonly string[] P001Tabs = { "Brow", "Eyes", "Eyelash", "Eyeline", "Eyeshadow", "Blusher", "Lipstick", "Lipgloss", "Facepaint" };
		/// <summary>Length of the camera's zoom clips aniEyesPos and aniMouthPos.</summary>
		public const float P001ZoomLength = 0.5f;

		static partial void RegisterP001()
		{
			EngineHost.Scenes["P001"] = BuildP001;
			RegisterRolePrefabs();
			RegisterScrollItemPrefab();
			foreach (string particle in new string[] { "home/click", "home/fangshe", "home/unlock", "p001/makeupface01", "p001/makeupface02", "p001/clean" })
			{
				string path = "Particles/" + particle;
				EngineHost.Prefabs[path] = () =>
				{
					GameObject root = Build.Obj(path.Substring(path.LastIndexOf('/') + 1));
					root.AddComponent<ParticleSystem>();
					return root;
				};
			}
			// The makeup canvases' default brush: a 32 px white dab (a placeholder would be 4 px).
			EngineHost.Assets["Textures/none_texture"] = () =>
			{
				Texture2D brush = new Texture2D(32, 32);
				brush.name = "none_texture";
				return brush;
			};
			// The brush hints: materials 0 Blusher, 1 Eyeline, 2 Lipstick/Lipgloss, 3 Eyeshadow.
			EngineHost.Prefabs["Entities/Character/Prefab/Tips"] = () =>
			{
				GameObject root = Build.Obj("Tips");
				root.AddComponent<MeshRenderer>().sharedMaterials = new Material[4];
				return root;
			};
		}

		/// <summary>
		/// The page object (P001Scene + RandomIdleController); Art with the main camera "Camera"
		/// (its zoom clips aniEyesPos and aniMouthPos), BackGround (touched for the sparkle) and the
		/// princess placeholder under Role, facing the camera; under UI Root the makeup list
		/// MakeUpScrollContainer (tabs under Types, one page "&lt;Tab&gt;Page" each beside Types,
		/// finger) and NextSceneBtn. The face is framed so that an Eyeline brush dragged straight
		/// left from the first item of its page crosses both eyes.
		/// </summary>
		static void BuildP001()
		{
			GameObject uiRoot = Page();

			GameObject art = Build.Obj("Art");
			// The page's main camera is the scene's camera, which the makeup zooms animate.
			GameObject cam = GameObject.Find("Main Camera");
			cam.name = "Camera";
			cam.transform.parent = art.transform;
			// Level with the eyes, 1.2 in front of the face: the face (RolePrefab's makeup elements)
			// fills the middle of the screen at about 560 pixels a unit.
			cam.transform.localPosition = new Vector3(0f, 1.47f, -1.3f);
			Animation zoom = cam.AddComponent<Animation>();
			foreach (string clipName in new string[] { "aniEyesPos", "aniMouthPos" })
			{
				AnimationClip clip = new AnimationClip();
				clip.name = clipName;
				clip.length = P001ZoomLength;
				zoom.AddClip(clip, clipName);
			}
			GameObject bg = Build.Obj("BackGround", art, new Vector3(0f, 1f, 5f));
			bg.AddComponent<NGUIEventDelegate>();
			bg.AddComponent<BoxCollider>().size = new Vector3(20f, 10f, 0.1f);
			GameObject role = Build.Obj("Role", art);
			Build.Obj("princess", role).transform.localRotation = Quaternion.Euler(0f, 180f, 0f);

			GameObject page = Build.Obj("P001Scene");
			page.AddComponent<P001Scene>();
			page.AddComponent<RandomIdleController>();

			GameObject list = TabbedList("MakeUpScrollContainer", uiRoot, new Vector3(330f, 0f, 0f), 110f, new Vector3(0f, -82f, 0f), P001Tabs, 320f).gameObject;
			GameObject finger = Build.Obj("finger", list);
			finger.AddComponent<SkeletonAnimation>();
			finger.AddComponent<FingerTip>();

			Button("NextSceneBtn", uiRoot).transform.localPosition = new Vector3(420f, 300f, 0f);
		}
	}
}
