// The ScrollItem prefab that ScrollContainer (P001, P002) and ScrollLayer instantiate once per list item.
using UnityEngine;

namespace Example
{
	public static partial class Scenes
	{
		/// <summary>The path the pages give their list's ScrollItemPrefabPath inspector field.</summary>
		public const string ScrollItemPrefabPath = "UI/Prefabs/ScrollItem";

		/// <summary>
		/// A page's ScrollContainer under uiRoot: its tabs under Types (each a ScrollCheckBox for one
		/// template Type, the first at topY), their pages beside Types (a page's parent carries the
		/// UIPanel a dragged icon moves to).
		/// </summary>
		public static ScrollContainer TabbedList(string name, GameObject uiRoot, Vector3 position, float typesX, Vector3 itemOffset, string[] tabs, float topY)
		{
			GameObject list = Build.Obj(name, uiRoot, position);
			list.AddComponent<UIPanel>();
			ScrollContainer container = list.AddComponent<ScrollContainer>();
			container.ScrollItemPrefabPath = ScrollItemPrefabPath;
			container.ItemSpace = 110f;
			container.ItemOffset = itemOffset;
			container.ItemDragValue = new Vector2(-30f, 0f);
			GameObject types = Build.Obj("Types", list, new Vector3(typesX, 0f, 0f));
			types.AddComponent<UIPanel>();
			types.AddComponent<UIScrollView>().movement = UIScrollView.Movement.Vertical;
			for (int i = 0; i < tabs.Length; i++)
			{
				GameObject tabPage = Build.Obj(tabs[i] + "Page", list);
				tabPage.AddComponent<UIPanel>();
				tabPage.AddComponent<UIScrollView>().movement = UIScrollView.Movement.Vertical;

				GameObject tab = Build.Obj(tabs[i], types, new Vector3(0f, topY - 80f * i, 0f));
				tab.AddComponent<UISprite>();
				tab.AddComponent<BoxCollider>().size = new Vector3(70f, 70f, 1f);
				ScrollCheckBox checkBox = tab.AddComponent<ScrollCheckBox>();
				checkBox.ScrollItemKey = tabs[i];
				checkBox.TargetPage = tabPage;
			}
			return container;
		}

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
