// The princess prefabs (one per RoleTemplate key) that Role.Create instantiates on P001, P002 and
// P003, with the hair, crown and shadow prefabs a Role puts on.
using System.Collections.Generic;
using UnityEngine;

namespace Example
{
	public static partial class Scenes
	{
		/// <summary>The makeup elements a Role paints, with their place on the face (role space: feet at 0, facing +Z) and size.</summary>
		static readonly string[] MakeUpElements = { "eyeline_R", "eyeline_L", "eyeshadow_R", "eyeshadow_L", "blusher_R", "blusher_L", "lipstick" };
		static readonly Vector3[] MakeUpPlaces =
		{
			new Vector3(0.065f, 1.52f, 0.11f), new Vector3(-0.065f, 1.52f, 0.11f),
			new Vector3(0.065f, 1.56f, 0.105f), new Vector3(-0.065f, 1.56f, 0.105f),
			new Vector3(0.08f, 1.45f, 0.1f), new Vector3(-0.08f, 1.45f, 0.1f),
			new Vector3(0f, 1.39f, 0.11f),
		};
		static readonly Vector3[] MakeUpSizes =
		{
			new Vector3(0.09f, 0.04f, 0.02f), new Vector3(0.09f, 0.04f, 0.02f),
			new Vector3(0.09f, 0.05f, 0.02f), new Vector3(0.09f, 0.05f, 0.02f),
			new Vector3(0.08f, 0.06f, 0.02f), new Vector3(0.08f, 0.06f, 0.02f),
			new Vector3(0.08f, 0.035f, 0.02f),
		};
		/// <summary>Size of the makeup elements' _MainTex (a real texture, so a bake has pixels to copy).</summary>
		public const int MakeUpTextureSize = 64;
		/// <summary>Colour of the makeup elements' bare _MainTex.</summary>
		public static readonly Color SkinColor = new Color(1f, 0.85f, 0.75f, 1f);

		/// <summary>The Animator states a Role plays, with their length in seconds; the idles loop.</summary>
		static readonly string[] RoleIdles = { "makeupIdle", "aniDressUpIdle", "aniPhotoIdle" };
		static readonly string[] RoleReactions = { "aniLook", "aniNod", "aniThinking", "aniHappy", "aniClose", "aniClose_A", "aniClose_B", "aniQueer", "aniHope", "aniYield", "aniWow", "aniAkimbo" };
		public const float RoleReactionLength = 1.5f;
		/// <summary>
		/// The photo poses aniShow01-05: PoseEnding (the pose is held, P002 captures) and AniFinish near the end.
		/// They loop, so P002's ActionCameraBtn, which does not restart a pose still playing, meets a
		/// PoseEnding in the next round after a previewed pose.
		/// </summary>
		public const float RoleShowLength = 3f;

		/// <summary>Registers every role prefab, the hair and crown prefabs and the shadow (idempotent).</summary>
		public static void RegisterRolePrefabs()
		{
			foreach (RoleTemplate template in RoleTemplate.Lis())
			{
				string key = template.key;
				EngineHost.Prefabs[template.PrefabPathName] = () => RolePrefab(key);
			}
			for (int i = 1; i <= 28; i++)
			{
				string name = "hair_" + i.ToString("00");
				EngineHost.Prefabs["Entities/DressUp/Prefab/" + name] = () => Build.Obj(name);
			}
			for (int i = 1; i <= 10; i++)
			{
				string name = "crown_" + i.ToString("00");
				EngineHost.Prefabs["Entities/DressUp/Prefab/" + name] = () => Build.Obj(name);
			}
			EngineHost.Prefabs["Entities/Items/Prefab/shadow"] = () =>
			{
				GameObject shadow = Build.Obj("shadow");
				shadow.AddComponent<MeshRenderer>().sharedMaterial = new Material(Shader.Find("Transparent/Diffuse"));
				return shadow;
			};
		}

		static GameObject RolePrefab(string key)
		{
			GameObject root = Build.Obj("princess_" + key);
			Animator animator = root.AddComponent<Animator>();
			foreach (string idle in RoleIdles)
				animator.AddState(idle, 2f, true);
			foreach (string reaction in RoleReactions)
				animator.AddState(reaction, RoleReactionLength);
			for (Role.E_DressUpType type = Role.E_DressUpType.Brow; type < Role.E_DressUpType.Count; type++)
				animator.AddState("ani" + type, RoleReactionLength);
			for (int i = 1; i <= 5; i++)
			{
				string show = "aniShow0" + i;
				animator.AddState(show, RoleShowLength, true);
				animator.AddEvent(show, RoleShowLength * 0.6f, "PoseEnding", "");
				animator.AddEvent(show, RoleShowLength * 0.95f, "AniFinish", "");
			}

			// The body: materials 0-1 skin and hair, 2-7 Eyes, Brow, Eyelash, Facepaint, Glove, Shoes.
			GameObject body = Build.Obj("princess_01", root);
			body.AddComponent<SkinnedMeshRenderer>().sharedMaterials = new Material[8];

			GameObject head = Build.Obj("Bip01 Head", root, new Vector3(0f, 1.5f, 0f));
			Build.Obj("location", head, new Vector3(0f, 0f, 0.12f));
			Build.Obj("location_hair", head, new Vector3(0f, 0.1f, 0f));
			GameObject crown = Build.Obj("location_crown", head, new Vector3(0f, 0.2f, 0f));
			for (int i = 1; i <= 28; i++)
				Build.Obj("_" + i.ToString("00"), crown);
			Build.Obj("eraringMesh", head).AddComponent<MeshRenderer>();
			Build.Obj("bracelet_L", root, new Vector3(-0.3f, 0.9f, 0f)).AddComponent<MeshRenderer>();
			Build.Obj("bracelet_R", root, new Vector3(0.3f, 0.9f, 0f)).AddComponent<MeshRenderer>();
			// Effect points named by DressupTemplate.EffectPoint.
			foreach (string point in new string[] { "Epos1", "Epos2", "Epos3", "Epos4", "Epos5_L", "Epos5_R", "Epos6" })
				Build.Obj(point, root, new Vector3(0f, 1.2f, 0.2f));

			// Clothes and necklaces: one child per DressupTemplate ResName.
			foreach (KeyValuePair<string, DressupTemplate> pair in DressupTemplate.Dic())
			{
				if (pair.Value.Type == "Dress" || pair.Value.Type == "Necklace")
					Build.Obj(pair.Value.ResName, root).AddComponent<MeshRenderer>();
			}

			for (int i = 0; i < MakeUpElements.Length; i++)
				MakeUpElement(MakeUpElements[i], head, MakeUpPlaces[i] - new Vector3(0f, 1.5f, 0f), MakeUpSizes[i]);
			return root;
		}

		/// <summary>
		/// A paintable makeup element: a unit box scaled to size (the mesh collider takes the
		/// renderer's bounds), a material with the canvas shader's textures, an XMCanvas.
		/// </summary>
		static void MakeUpElement(string name, GameObject parent, Vector3 localPosition, Vector3 size)
		{
			GameObject go = Build.Obj(name, parent, localPosition);
			go.transform.localScale = size;
			Renderer renderer;
			if (name.StartsWith("eye"))
				renderer = go.AddComponent<SkinnedMeshRenderer>();
			else
				renderer = go.AddComponent<MeshRenderer>();
			Texture2D skin = new Texture2D(MakeUpTextureSize, MakeUpTextureSize);
			skin.name = name + "_d";
			Color[] pixels = new Color[MakeUpTextureSize * MakeUpTextureSize];
			for (int p = 0; p < pixels.Length; p++)
				pixels[p] = SkinColor;
			skin.SetPixels(pixels);
			skin.Apply();
			Material material = new Material(Shader.Find("LBShader/Canvas"));
			material.SetTexture("_MainTex", skin);
			material.SetTexture("_TargetTex", null);
			material.SetTexture("_DrawTex", null);
			material.SetFloat("_BeginDraw", 0f);
			material.color = Color.white;
			renderer.sharedMaterial = material;
			go.AddComponent<MeshCollider>().convex = false;
			go.AddComponent<XMCanvas>();
		}
	}
}
