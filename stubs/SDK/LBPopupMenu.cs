// Stand-in for the company SDK's popup-menu part LBPopupMenu (global namespace), on the project's
// PopupMenu prefab. Its buttons are descendants named but_menu_open (the toggle, always shown) and
// but_take_photo, but_home, but_store, but_mic_o, but_mgame, but_info, but_gamecenter (shown only
// while the menu is open). Awake wires each button's UIButton.onClick: a click on but_menu_open
// opens/closes the menu (raising OnOpenMenu/OnCloseMenu); every click is then handed, with
// UIButton.current set to the button, to the project's OnPopupMenuClick(LBPopupMenu) on this object.
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

public class LBPopupMenu : MonoBehaviour
{
	public const string ToggleButtonName = "but_menu_open";
	static readonly string[] sMenuButtonNames = new string[]
	{
		"but_take_photo", "but_home", "but_store", "but_mic_o", "but_mgame", "but_info", "but_gamecenter"
	};

	static LBPopupMenu sCurrent;

	public event System.Action OnCloseMenu;
	public event System.Action OnOpenMenu;
	public UIAtlas ButtonAtlas;
	public int ButtonDepth;

	bool mOpen;
	// Made per copy (a field initializer's set would be shared with the prefab by Instantiate).
	HashSet<string> mRemoved;

	/// <summary>The popup menu that woke last (found in the scene if none woke yet).</summary>
	public static LBPopupMenu Current
	{
		get
		{
			if (sCurrent == null)
			{
				sCurrent = Object.FindObjectOfType<LBPopupMenu>();
			}
			return sCurrent;
		}
	}

	void Awake()
	{
		sCurrent = this;
		if (mRemoved == null)
		{
			mRemoved = new HashSet<string>();
		}
		Wire(ToggleButtonName);
		for (int i = 0; i < sMenuButtonNames.Length; i++)
		{
			Wire(sMenuButtonNames[i]);
		}
		ApplyOpenState();
	}

	void OnDestroy()
	{
		if (ReferenceEquals(sCurrent, this))
		{
			sCurrent = null;
		}
	}

	void Wire(string buttonName)
	{
		GameObject go = WJUtils.FindGameObjectByNameInAllChildren(gameObject, buttonName);
		UIButton button = go != null ? go.GetComponent<UIButton>() : null;
		if (button == null)
		{
			return;
		}
		if (button.onClick == null)
		{
			button.onClick = new List<EventDelegate>();
		}
		button.onClick.Add(new EventDelegate(delegate() { OnButtonClick(button); }));
	}

	void OnButtonClick(UIButton button)
	{
		if (button == null)
		{
			return;
		}
		if (button.gameObject.name == ToggleButtonName)
		{
			if (mOpen)
			{
				CloseMenu(true);
			}
			else
			{
				OpenMenu();
			}
		}
		UIButton previous = UIButton.current;
		UIButton.current = button;
		try
		{
			HandToProject();
		}
		finally
		{
			UIButton.current = previous;
		}
	}

	// Like SendMessage("OnPopupMenuClick", this) to this object's components.
	void HandToProject()
	{
		MonoBehaviour[] behaviours = GetComponents<MonoBehaviour>();
		for (int i = 0; i < behaviours.Length; i++)
		{
			MonoBehaviour mb = behaviours[i];
			if (mb == null || ReferenceEquals(mb, this))
			{
				continue;
			}
			MethodInfo m = mb.GetType().GetMethod("OnPopupMenuClick", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
			if (m == null)
			{
				continue;
			}
			ParameterInfo[] ps = m.GetParameters();
			if (ps.Length == 1)
			{
				m.Invoke(mb, new object[] { this });
			}
			else if (ps.Length == 0)
			{
				m.Invoke(mb, null);
			}
		}
	}

	/// <summary>Opens the menu (shows its buttons) and raises OnOpenMenu; nothing when already open.</summary>
	public void OpenMenu()
	{
		if (mOpen)
		{
			return;
		}
		mOpen = true;
		ApplyOpenState();
		if (OnOpenMenu != null)
		{
			OnOpenMenu();
		}
	}

	/// <summary>Closes the menu (hides its buttons) and raises OnCloseMenu; nothing when already closed. The flag (animated) changes nothing here.</summary>
	public void CloseMenu(bool b)
	{
		if (!mOpen)
		{
			return;
		}
		mOpen = false;
		ApplyOpenState();
		if (OnCloseMenu != null)
		{
			OnCloseMenu();
		}
	}

	/// <summary>Takes that button out of the menu for good.</summary>
	public void RemoveButton(string name)
	{
		if (mRemoved == null)
		{
			mRemoved = new HashSet<string>();
		}
		mRemoved.Add(name);
		GameObject go = WJUtils.FindGameObjectByNameInAllChildren(gameObject, name);
		if (go != null)
		{
			go.SetActive(false);
			Destroy(go);
		}
	}

	void ApplyOpenState()
	{
		for (int i = 0; i < sMenuButtonNames.Length; i++)
		{
			if (mRemoved != null && mRemoved.Contains(sMenuButtonNames[i]))
			{
				continue;
			}
			GameObject go = WJUtils.FindGameObjectByNameInAllChildren(gameObject, sMenuButtonNames[i]);
			if (go != null)
			{
				go.SetActive(mOpen);
			}
		}
	}
}
