/*
 * Holds a small table of store items, each with an icon name and a purchase product id string,
 * filled on the first call to any static accessor. Dic reads the current language from a settings
 * asset once and picks one of two sets of product ids. Tem then returns the entry for an exact
 * colon-joined key or null, and Lis returns every entry whose key begins with a colon-bounded
 * prefix.
 */
using System;
using System.Collections.Generic;
//自动建立的StoreTemplate类
public class StoreTemplate
{
    /// <summary>
    /// Keys here have a single segment (GetAll, NoAds, OutFit, MakeUp, Dance), so a one-argument
    /// Tem call can match them and any call with two or more arguments finds nothing.
    /// </summary>
    public string key;
    public string Icon;
    public string IapId;

    protected static Dictionary<string, StoreTemplate> msData = new Dictionary<string, StoreTemplate>();
    protected static bool msIsInit = false;

    /// <summary>
    /// Lis() with no arguments returns all five entries; Lis("Dance") returns only the Dance entry,
    /// because each stored key gets a trailing colon before the prefix comparison.
    /// </summary>
    public static List<StoreTemplate> Lis(params object[] keys)
    {
        Dic();
        string s = string.Empty;

        foreach (var r in keys)
        {
            s += r.ToString() + ":";
        }
        List<StoreTemplate> lis = new List<StoreTemplate>();
        foreach (var item in msData)
        {
            if ((item.Key.ToString() + ":").StartsWith(s))
            {
                lis.Add(item.Value);
            }
        }
        return lis;
    }

    public static Dictionary<string, StoreTemplate> Dic()
    {
        if (!msIsInit)
        {
            msIsInit = true;

            StoreTemplate item;
            // The language is read only on the first call to any accessor; because msIsInit stays
            // true afterwards, a later language change does not rebuild the table.
            string CurrentLang = TORVILOR.IScriptableObjectReader<TORVILOR.SettingReader, TORVILOR.SettingAsset>.ScriptableObject.Language.ToString().ToLower();
            // The value is lowercased first, so only a language whose text is "chinese" in any
            // letter case selects this branch; every other value takes the else branch.
            if (CurrentLang == "chinese")
            {
                // Both branches add the same five keys with the same icons; only the product id
                // strings differ, with a _CN suffix in this branch.
                item = new StoreTemplate();
                item.key = "GetAll";
                item.Icon = "Store_GetAll";
                item.IapId = "IAP_PRODUCT_ID_GETALL_CN";
                msData.Add(item.key, item);

                item = new StoreTemplate();
                item.key = "NoAds";
                item.Icon = "Store_ads";
                item.IapId = "IAP_PRODUCT_ID_NOADS_CN";
                msData.Add(item.key, item);

                item = new StoreTemplate();
                item.key = "OutFit";
                item.Icon = "Store_OutFit";
                item.IapId = "IAP_PRODUCT_ID_OUTFIT_CN";
                msData.Add(item.key, item);

                item = new StoreTemplate();
                item.key = "MakeUp";
                item.Icon = "Store_MakeUp";
                item.IapId = "IAP_PRODUCT_ID_MAKEUP_CN";
                msData.Add(item.key, item);

                item = new StoreTemplate();
                item.key = "Dance";
                item.Icon = "Store_Dance";
                item.IapId = "IAP_PRODUCT_ID_DANCE_CN";
                msData.Add(item.key, item);
            }
            else {
                item = new StoreTemplate();
                item.key = "GetAll";
                item.Icon = "Store_GetAll";
                item.IapId = "IAP_PRODUCT_ID_GETALL";
                msData.Add(item.key, item);

                item = new StoreTemplate();
                item.key = "NoAds";
                item.Icon = "Store_ads";
                item.IapId = "IAP_PRODUCT_ID_NOADS";
                msData.Add(item.key, item);

                item = new StoreTemplate();
                item.key = "OutFit";
                item.Icon = "Store_OutFit";
                item.IapId = "IAP_PRODUCT_ID_OUTFIT";
                msData.Add(item.key, item);

                item = new StoreTemplate();
                item.key = "MakeUp";
                item.Icon = "Store_MakeUp";
                item.IapId = "IAP_PRODUCT_ID_MAKEUP";
                msData.Add(item.key, item);

                item = new StoreTemplate();
                item.key = "Dance";
                item.Icon = "Store_Dance";
                item.IapId = "IAP_PRODUCT_ID_DANCE";
                msData.Add(item.key, item);
            }
        }
        return msData;
    }
    /// <summary>
    /// Works like the sound table's lookup: it throws when called with no arguments and returns
    /// null for an unknown key such as "getall", since dictionary keys are compared
    /// case-sensitively.
    /// </summary>
    public static StoreTemplate Tem(params object[] keys)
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

        StoreTemplate res;
        if (msData.TryGetValue(sb.ToString(), out res))
        {
            return res;
        }
        return null;
    }

}
