// The P002 scene (dress-up, then the photo-pose mode) and the prefabs only P002 loads.
using UnityEngine;

namespace Example
{
	public static partial class Scenes
	{
		/// <summary>The dress-up tabs, in the order they show (the first is the one opened on entry).</summary>
		static readonly string[] P002Tabs = { "Hair", "Earring", "Crown", "Necklace", "Dress", "Glove", "Bracelets", "Shoes" };

		static partial void RegisterP002()
		{
			EngineHost.Scenes["P002"] = BuildP002;
			RegisterRolePrefabs();
			RegisterScrollItemPrefab();
			// The particles P002 shows (Particles/home/click, home/fangshe) are registered by RegisterP001.
		}

		/// <summary>
		/// The page object (P002Scene + RandomIdleController); Art with BackGround (touched for the
		/// sparkle), Camera and its two framing points Camera_01 (head) and Camera_02 (shoes), and
		/// the princess placeholder under Role; under UI Root the dress list DressUpScrollContainer
		/// (tabs under Types, one page "&lt;Tab&gt;Page" each, MagicCameraBtn, finger), the pose list
		/// EffectScrollLayer (items under ItemPage, ReturnNormalCameraBtn), NextSceneBtn and
		/// ActionCameraBtn.
		/// </summary>
		static void BuildP002()
		{
			GameObject uiRoot = Page();

			GameObject art = Build.Obj("Art");
			GameObject bg = Build.Obj("BackGround", art, new Vector3(0f, 1f, 5f));
			bg.AddComponent<NGUIEventDelegate>();
			bg.AddComponent<BoxCollider>().size = new Vector3(20f, 10f, 0.1f);
			Build.Obj("Camera", art, new Vector3(0f, 1f, -4f));
			Build.Obj("Camera_01", art, new Vector3(0f, 1.6f, -2f));
			Build.Obj("Camera_02", art, new Vector3(0f, 0.3f, -2.5f));
			GameObject role = Build.Obj("Role", art);
			Build.Obj("princess", role).transform.localRotation = Quaternion.Euler(0f, 180f, 0f);

			GameObject page = Build.Obj("P002Scene");
			P002Scene scene = page.AddComponent<P002Scene>();
			page.AddComponent<RandomIdleController>();

			GameObject dress = TabbedList("DressUpScrollContainer", uiRoot, new Vector3(300f, 0f, 0f), 100f, new Vector3(0f, 200f, 0f), P002Tabs, 300f).gameObject;
			Button("MagicCameraBtn", dress, scene, "OnMagicCameraClick").transform.localPosition = new Vector3(0f, -330f, 0f);
			GameObject finger = Build.Obj("finger", dress);
			finger.AddComponent<SkeletonAnimation>();
			finger.AddComponent<FingerTip>();

			// The pose list: the five photo items under ItemPage.
			GameObject effects = Build.Obj("EffectScrollLayer", uiRoot, new Vector3(300f, 0f, 0f));
			effects.AddComponent<UIPanel>();
			GameObject itemPage = Build.Obj("ItemPage", effects);
			itemPage.AddComponent<UIPanel>();
			itemPage.AddComponent<UIScrollView>().movement = UIScrollView.Movement.Vertical;
			ScrollLayer layer = effects.AddComponent<ScrollLayer>();
			layer.ItemType = "photo";
			layer.ItemPage = itemPage;
			layer.ScrollItemPrefabPath = ScrollItemPrefabPath;
			layer.ItemSpace = 110f;
			layer.ItemOffset = new Vector3(0f, 200f, 0f);
			layer.ItemDragValue = new Vector2(-30f, 0f);
			Button("ReturnNormalCameraBtn", effects, scene, "OnReturnNormalCameraClick").transform.localPosition = new Vector3(0f, -330f, 0f);

			Button("NextSceneBtn", uiRoot).transform.localPosition = new Vector3(420f, 300f, 0f);
			Button("ActionCameraBtn", uiRoot).transform.localPosition = new Vector3(0f, -300f, 0f);
		}
	}
}
