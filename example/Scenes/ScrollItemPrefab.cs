// The ScrollItem prefab that ScrollContainer (P001, P002) and ScrollLayer instantiate once per list item.
using UnityEngine;

namespace Example
{
	public static partial class Scenes
	{
		/// <summary>The path the pages give their list's ScrollItemPrefabPath inspector field.</summary>
		public const string ScrollItemPrefabPath = "UI/Prefabs/ScrollItem";

		/// <summary>
		/// Registers the ScrollItem prefab (idempotent): the badges New, Lock, GetFree, Selected,
		/// Level, Cost (UISprite) and LevelLab, CostLab (UILabel); the Icon (UISprite, DragObject,
		/// UIDragScrollView, BoxCollider) with its Offset and Collision points right under it.
		/// ScrollItem itself is added by code; the UIDragScrollView finds its page's scroll view
		/// on the first press.
		/// </summary>
		public static void RegisterScrollItemPrefab()
		{
			EngineHost.Prefabs[ScrollItemPrefabPath] = () =>
			{
				GameObject root = Build.Obj("ScrollItem");
				root.layer = UILayer;
				foreach (string badge in new string[] { "New", "Lock", "GetFree", "Selected", "Level", "Cost" })
					Build.Obj(badge, root).AddComponent<UISprite>();
				Build.Obj("LevelLab", root).AddComponent<UILabel>();
				Build.Obj("CostLab", root).AddComponent<UILabel>();
				GameObject icon = Build.Obj("Icon", root);
				icon.AddComponent<UISprite>();
				icon.AddComponent<BoxCollider>().size = new Vector3(100f, 100f, 1f);
				icon.AddComponent<UIDragScrollView>();
				icon.AddComponent<DragObject>();
				Build.Obj("Offset", icon);
				Build.Obj("Collision", icon);
				return root;
			};
		}
	}
}
