using System;
using System.Collections.Generic;

/// <summary>
/// The selectable roles, keyed by the role key saved as the selected role ("1001" to "1004").
/// PrefabPathName is the Resources path of that role's prefab, which Role.Create instantiates.
/// </summary>
public class RoleTemplate
{
	public string key;
	public string PrefabPathName;

	protected static Dictionary<string, RoleTemplate> msData = new Dictionary<string, RoleTemplate>();
	protected static bool msIsInit = false;

	/// <summary>
	/// Same whole-segment prefix matching as the other templates. No arguments returns every entry.
	/// </summary>
	public static List<RoleTemplate> Lis(params object[] keys)
	{
		Dic();
		string s = string.Empty;

		foreach (var r in keys)
		{
			s += r.ToString() + ":";
		}
		List<RoleTemplate> lis = new List<RoleTemplate>();
		foreach (var item in msData)
		{
			if ((item.Key.ToString() + ":").StartsWith(s))
			{
				lis.Add(item.Value);
			}
		}
		return lis;
	}

	public static Dictionary<string, RoleTemplate> Dic()
	{
		if (!msIsInit)
		{
			msIsInit = true;

			RoleTemplate item;

			item = new RoleTemplate();
			item.key = "1001";
			item.PrefabPathName = "Entities/Character/Prefab/princess_1001";
			msData.Add(item.key, item);

			item = new RoleTemplate();
			item.key = "1002";
			item.PrefabPathName = "Entities/Character/Prefab/princess_1002";
			msData.Add(item.key, item);

			item = new RoleTemplate();
			item.key = "1003";
			item.PrefabPathName = "Entities/Character/Prefab/princess_1003";
			msData.Add(item.key, item);

			item = new RoleTemplate();
			item.key = "1004";
			item.PrefabPathName = "Entities/Character/Prefab/princess_1004";
			msData.Add(item.key, item);
		}
		return msData;
	}

	/// <summary>
	/// Exact lookup with ':'-joined arguments. It needs at least one argument and returns null for
	/// an unknown key.
	/// </summary>
	public static RoleTemplate Tem(params object[] keys)
	{
		Dic();

		System.Text.StringBuilder sb = new System.Text.StringBuilder(keys[0].ToString());
		if (keys.Length > 1)
		{
			for (int i = 1; i < keys.Length; i++)
			{
				sb.Append(":").Append(keys[i].ToString());
			}
		}

		RoleTemplate res;
		if (msData.TryGetValue(sb.ToString(), out res))
		{
			return res;
		}
		return null;
	}
}
