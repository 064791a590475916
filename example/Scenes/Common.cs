// What every page has (UI Root with its anchors, the UI camera, the main camera) and the prefabs
// that the base classes of the pages load.
using UnityEngine;

namespace Example
{
	public static partial class Scenes
	{
		/// <summary>
		/// Looked up by layer name on every access rather than cached; both cameras below and every
		/// layer-sensitive object use it.
		/// </summary>
		public static int UILayer { get { return LayerMask.NameToLayer("NGUI"); } }

		/// <summary>UI Root with its anchors and the UI camera, and the main camera; returns UI Root.</summary>
		public static GameObject Page()
		{
			// Tagged MainCamera and named "Main Camera" because scene builders such as BuildP001
			// look it up by that name and re-parent it.
			GameObject main = Build.Obj("Main Camera", null, new Vector3(0f, 1f, -10f));
			main.tag = "MainCamera";
			// The complement of the UI camera's mask: everything except the NGUI layer, so UI
			// widgets are drawn only once, by the UI camera.
			main.AddComponent<Camera>().cullingMask = ~(1 << UILayer);

			GameObject uiRoot = Build.Obj("UI Root");
			// Set before any child is built, because Build.Obj copies the parent's layer, so the
			// UI camera and all six anchors land on the NGUI layer too.
			uiRoot.layer = UILayer;
			uiRoot.AddComponent<UIRoot>();
			// A 768-pixel-tall layout shrinks to 768 × 2/768 = 2 units, exactly the full height
			// seen by an orthographic camera of size 1.
			uiRoot.transform.localScale = Vector3.one * (2f / 768f);
			GameObject cam = Build.Obj("Camera", uiRoot);
			Camera uiCam = cam.AddComponent<Camera>();
			uiCam.orthographic = true;
			uiCam.orthographicSize = 1f;
			uiCam.cullingMask = 1 << UILayer;
			cam.AddComponent<UICamera>();
			// Scene builders fetch these by name (P003 uses Screen_Top, Screen_TopRight,
			// Screen_Right and Screen_Center), so the names must not change.
			foreach (string side in new string[] { "Screen_Bottom", "Screen_Top", "Screen_TopLeft", "Screen_TopRight", "Screen_Right", "Screen_Center" })
				Build.Obj(side, uiRoot).AddComponent<UIAnchor>();
			return uiRoot;
		}

		/// <summary>A tappable NGUI button; with a target, its onClick calls target.method as the inspector would wire it.</summary>
		public static UIButton Button(string name, GameObject parent, MonoBehaviour target = null, string method = null)
		{
			GameObject go = Build.Obj(name, parent);
			go.AddComponent<UISprite>();
			// Gives the button a 100 × 100 hit area under its sprite.
			go.AddComponent<BoxCollider>().size = new Vector3(100f, 100f, 1f);
			UIButton button = go.AddComponent<UIButton>();
			// Without a target the onClick list stays empty, so the button is only placed or found
			// by name.
			if (target != null)
				button.onClick.Add(new EventDelegate(target, method));
			return button;
		}

		/// <summary>A popup root: the component on the root, "content" (UIWidget) and "mask" (UISprite) below it.</summary>
		static GameObject Popup<T>(string name, out T box, out GameObject content) where T : Component
		{
			// The root is created without a parent; callers re-parent it where needed, as P003
			// does under Screen_Center.
			GameObject root = Build.Obj(name);
			box = root.AddComponent<T>();
			content = Build.Obj("content", root);
			content.AddComponent<UIWidget>();
			// The mask is a sibling of content, not a child of it.
			Build.Obj("mask", root).AddComponent<UISprite>();
			return root;
		}

		static void RegisterCommonPrefabs()
		{
			// Each entry is a factory keyed by a load path, so each call builds a fresh hierarchy
			// rather than sharing one.
			EngineHost.Prefabs["UI/Prefabs/Base/Snapshot"] = () =>
			{
				GameObject root = Build.Obj("Snapshot");
				Snapshot snapshot = root.AddComponent<Snapshot>();
				root.AddComponent<LBSnapshot>();
				foreach (string b in new string[] { "ButtonShare", "ButtonEmail", "ButtonPhotos", "ButtonClose", "ButtonSave" })
					Button(b, root, snapshot, "OnSnapshotButtonClick");
				return root;
			};
			EngineHost.Prefabs["UI/Prefabs/Base/SnapshotWaterMark"] = () => Build.Obj("SnapshotWaterMark");
			EngineHost.Prefabs["UI/Base/Prefabs/PopupMenu"] = () =>
			{
				GameObject root = Build.Obj("PopupMenu");
				root.AddComponent<PopupMenu>();
				root.AddComponent<LBPopupMenu>();
				foreach (string b in new string[] { "but_take_photo", "but_home", "but_store", "but_menu_open", "but_mic_o", "but_mgame", "but_info", "but_gamecenter" })
					Button(b, root);
				return root;
			};
			EngineHost.Prefabs["UI/Base/Prefabs/InfoDialog"] = () =>
			{
				InfoDialog dialog;
				GameObject content;
				GameObject root = Popup<InfoDialog>("InfoDialog", out dialog, out content);
				Button("ButtonFacebook", content);
				Button("ButtonConvert", content);
				// Only these three are wired to OnButtonClick; ButtonFacebook and ButtonConvert
				// get no handler.
				foreach (string b in new string[] { "ButtonClose", "ButtonEmail", "ButtonRate" })
					Button(b, content, dialog, "OnButtonClick");
				return root;
			};
			EngineHost.Prefabs["UI/Prefabs/NormalPopupBox"] = () =>
			{
				NormalPopupBox box;
				GameObject content;
				GameObject root = Popup<NormalPopupBox>("NormalPopupBox", out box, out content);
				Button("Ok", content);
				return root;
			};
			EngineHost.Prefabs["UI/Base/Prefabs/MiniGameGoback"] = () =>
			{
				GameObject root = Build.Obj("MiniGameGoback");
				Button("Goback", root);
				Button("Photo", root);
				return root;
			};
			EngineHost.Prefabs["UI/Base/Prefabs/AdsMask"] = () =>
			{
				GameObject root = Build.Obj("AdsMask");
				root.AddComponent<UIAnchor>();
				root.AddComponent<UISprite>();
				return root;
			};
			// Store and MiniStore share one layout and differ only in their item list, e.g.
			// MiniStore gets the single item "StoreItem".
			EngineHost.Prefabs["UI/Prefabs/Base/Store"] = () => StorePrefab("Store", new string[] { "GetAll", "NoAds", "OutFit", "MakeUp", "Dance" });
			EngineHost.Prefabs["UI/Prefabs/Base/MiniStore"] = () => StorePrefab("MiniStore", new string[] { "StoreItem" });
		}

		static GameObject StorePrefab(string name, string[] items)
		{
			Store store;
			GameObject content;
			GameObject root = Popup<Store>(name, out store, out content);
			Button("Close", content);
			Button("Restore", content);
			Button("BuyAll", content);
			foreach (string item in items)
			{
				// Each item is a button carrying StoreItem, with a Price label and a Purchased
				// sprite as children.
				GameObject go = Button(item, content).gameObject;
				go.AddComponent<StoreItem>();
				Build.Obj("Price", go).AddComponent<UILabel>();
				Build.Obj("Purchased", go).AddComponent<UISprite>();
			}
			return root;
		}
	}
}
