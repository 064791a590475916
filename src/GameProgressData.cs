/*
 * Stores player progress in PlayerPrefs: whether the editor-mode guide is done, the selected role,
 * each role's dress per dress type, and a new flag per dress, plus photo and video counters and
 * fixed save names. The guide, role, dress and new-dress setters call PlayerPrefs.Save right after
 * writing.
 */
using UnityEngine;

public class GameProgressData : Singleton<GameProgressData>
{
	private const string s_datakey_select_role_key = "[select_role_key]";

	/// <summary>
	/// Starts at -1 and is a plain static field, not stored in PlayerPrefs, so it does not carry
	/// over between runs.
	/// </summary>
	public static int currentVideoIndex = -1;
	
	public static int GameLevel = 0;
	
	//Introduction
	public bool HasEditorModeGuideDone()
	{
		// The flag is stored as the int 1; a missing key reads as 0, so this is false until
		// EditorModeGuideDone runs.
		return (PlayerPrefs.GetInt("EditorModeGuideDone", 0) == 1);
	}
	
	public void EditorModeGuideDone()
	{
		PlayerPrefs.SetInt("EditorModeGuideDone",1);
		PlayerPrefs.Save();
	}
	
	public string SelectRoleKey
	{
		get { return GetSelectRoleKey(); }
		set { SaveSelectRoleKey(value); }
	}
	
	protected string GetSelectRoleKey()
	{
		// Returns "1001" when no role has been saved yet.
		return PlayerPrefs.GetString(s_datakey_select_role_key, "1001");
	}
	
	protected void SaveSelectRoleKey(string selectRoleKey)
	{
		PlayerPrefs.SetString(s_datakey_select_role_key, selectRoleKey);
		PlayerPrefs.Save();
	}
	
	//Dress
	protected string ConnectDressKey(string roleKey, string dressType)
	{
		// For example, role "1001" and type "2" give the key "[Role1001_Dress2]".
		return "[Role" + roleKey.ToString() + "_Dress" + dressType.ToString() + "]";
	}
	
	public string QueryDress(string roleKey, string dressType)
	{
		// An empty string means no dress is stored for that role and type.
		return PlayerPrefs.GetString(ConnectDressKey(roleKey, dressType), string.Empty);
	}
	
	public void SetDress(string roleKey, string dressType, string dressKey)
	{
		PlayerPrefs.SetString(ConnectDressKey(roleKey, dressType), dressKey);
		PlayerPrefs.Save();
	}
	
	public void ClearDress(string roleKey, string dressType)
	{
		PlayerPrefs.DeleteKey(ConnectDressKey(roleKey, dressType));
	}
	
	//是否为新衣服
	public bool IsNewDress(string dressKey)
	{
		// A missing key defaults to 1, so a dress counts as new until SetIsNewDress stores false
		// as 0.
		return !(PlayerPrefs.GetInt("IsNewDress_" + dressKey, 1) == 0);
	}
	
	public void SetIsNewDress(string dressKey, bool isNew)
	{
		PlayerPrefs.SetInt("IsNewDress_" + dressKey, isNew ? 1 : 0);
		PlayerPrefs.Save();
	}

	public	string	PhotoName
	{
		get{
			return	"SavedPhoto";
		}
	}

	public	static	string	VideoName
	{
		get{
			return	"SavedVideo";
		}
	}
	public	static	string	DressName
	{
		get{
			return	"SavedDress";
		}
	}

	public	static	string	PhotoData
	{
		get{
			return	"Data";
		}
	}

	public	static	int	PhotoIndex
	{
		get{
			// Uses the same "SavedPhoto" key that PhotoName returns.
			return	PlayerPrefs.GetInt("SavedPhoto",0);
		}
		set{
			PlayerPrefs.SetInt("SavedPhoto",value);
		}
	}
	
	public	static	int	VideoIndex
	{
		get{
			return	PlayerPrefs.GetInt("SavedVideo",0);
		}
		set{
			PlayerPrefs.SetInt("SavedVideo",value);
		}
	}

	public	static	int CurrentVideoIndex{
		get { return currentVideoIndex; }
		set { currentVideoIndex = value; }
	}
}
