// Stand-in for the company SDK's platform services in WJUtils (global namespace): ads, billing,
// reward videos, rating, sharing, e-mail, analytics, more games, platform actions and
// screenshots. Each call logs one line "[sdk] WJUtils.<Method>(<args>)" through EngineHost.Print
// and does its plain part. Billing answers unpaid: nothing is bought, restored or rewarded;
// purchases, the ads-removed flag and reward-video unlocks are kept in memory only.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using UnityEngine;

public static partial class WJUtils
{
	/// <summary>Raised when a reward video closes: (getFree key, rewarded 0/1). The stand-in always answers 0.</summary>
	public static event System.Action<string, int> OnGetFreeRewardVideoClose;
	public static System.Action OnHuaWeiGiftCodeSuccessed;

	/// <summary>Value handed to the purchase/restore callbacks: nothing was bought or restored.</summary>
	public const string IapFailedValue = "F";

	static HashSet<string> sPurchased = new HashSet<string>();
	static HashSet<string> sGetFreeUnlocked = new HashSet<string>();
	static bool sAdsRemoved;
	static bool sAdsVisible;
	static bool sMoreGameData;
	static int sFirstRun = -1;
	static Texture2D sLastScreenshot;

	// The stand-in's memory lasts until the engine is reset.
	static WJUtils()
	{
		EngineHost.Resetting += ResetForHost;
	}

	// ------------------------------------------------------------------ host / tests only

	/// <summary>
	/// TEST/HOST ONLY: marks an IAP id purchased or not in the stand-in's memory. Nothing in the
	/// game or the host's normal play calls this; tests use it to reach the paid paths.
	/// </summary>
	public static void SetPurchasedForTest(string iapId, bool purchased)
	{
		if (purchased)
		{
			sPurchased.Add(iapId);
		}
		else
		{
			sPurchased.Remove(iapId);
		}
	}

	/// <summary>
	/// Forgets everything the SDK stand-in keeps in memory (purchases, ads flags, reward unlocks,
	/// the first-run answer, the last screenshot, playing sounds, CanClick times). Runs on
	/// EngineHost.Reset (Resetting event); the host need not call it.
	/// </summary>
	public static void ResetForHost()
	{
		sPurchased.Clear();
		sGetFreeUnlocked.Clear();
		sAdsRemoved = false;
		sAdsVisible = false;
		sMoreGameData = false;
		sFirstRun = -1;
		sLastScreenshot = null;
		sLastClickTimes.Clear();
		OnGetFreeRewardVideoClose = null;
		OnHuaWeiGiftCodeSuccessed = null;
		WJSound2D.ResetForHost();
	}

	// ------------------------------------------------------------------ logging

	internal static void Log(string method, params object[] args)
	{
		EngineHost.Print("[sdk] WJUtils." + method + "(" + FormatArgs(args) + ")");
	}

	internal static string FormatArgs(object[] args)
	{
		if (args == null)
		{
			return string.Empty;
		}
		string[] parts = new string[args.Length];
		for (int i = 0; i < args.Length; i++)
		{
			parts[i] = FormatArg(args[i]);
		}
		return string.Join(", ", parts);
	}

	static string FormatArg(object a)
	{
		if (a == null)
		{
			return "null";
		}
		if (a is bool)
		{
			return (bool)a ? "true" : "false";
		}
		if (a is float)
		{
			return ((float)a).ToString(CultureInfo.InvariantCulture);
		}
		if (a is double)
		{
			return ((double)a).ToString(CultureInfo.InvariantCulture);
		}
		Object o = a as Object;
		if (!ReferenceEquals(o, null))
		{
			return o == null ? "null" : o.name;
		}
		return a.ToString();
	}

	// ------------------------------------------------------------------ start-up, platform

	public static void Start(string packageName, string decryptKey)
	{
		Log("Start", packageName, decryptKey);
		DecideFirstRun();
	}

	public static void CallAction_Void(int action, string param)
	{
		Log("CallAction_Void", action, param);
	}

	public static void SyncHuaWeiStorePlist()
	{
		Log("SyncHuaWeiStorePlist");
	}

	public static void UpdateMoreGameData(string appId)
	{
		Log("UpdateMoreGameData", appId);
		sMoreGameData = true;
	}

	public static void CheckRatingOnStartup(string title, string message, string url, bool b)
	{
		Log("CheckRatingOnStartup", title, message, url, b);
	}

	public static void PromptForRating(string title, string message, string url, bool rateAgain)
	{
		Log("PromptForRating", title, message, url, rateAgain);
	}

	public static void UmengEvent(string eventId)
	{
		Log("UmengEvent", eventId);
	}

	public static string GetThisAppVerName()
	{
		return "1.0";
	}

	/// <summary>True on the first launch: the SDK marks the install in PlayerPrefs (key "WJ_FirstRunDone", written when the game saves).</summary>
	public static bool IsFirstRunAfterInstall()
	{
		DecideFirstRun();
		return sFirstRun == 1;
	}

	static void DecideFirstRun()
	{
		if (sFirstRun < 0)
		{
			sFirstRun = PlayerPrefs.GetInt("WJ_FirstRunDone", 0) == 0 ? 1 : 0;
			PlayerPrefs.SetInt("WJ_FirstRunDone", 1);
		}
	}

	public static void OpenURL(string url)
	{
		Log("OpenURL", url);
	}

	public static void SendEMail(string content)
	{
		Log("SendEMail", content);
	}

	public static void SharePhoto(string path, string text, string facebookAppId)
	{
		Log("SharePhoto", path, text, facebookAppId);
	}

	/// <summary>Enabled once the game has asked for the more-games data (UpdateMoreGameData).</summary>
	public static bool IsMoreGameEnabled()
	{
		return sMoreGameData;
	}

	/// <summary>Shows no dialog: tells the application it was shown, then closed.</summary>
	public static void ShowMoreGameDialog(string appId, string url)
	{
		Log("ShowMoreGameDialog", appId, url);
		if (WJApplication.AppInstance != null)
		{
			WJApplication.AppInstance.OnMoreGameEvent(MoreGameEvent.Show);
			WJApplication.AppInstance.OnMoreGameEvent(MoreGameEvent.Close);
		}
	}

	public static void GameCenterShowLeaderBoard()
	{
		Log("GameCenterShowLeaderBoard");
	}

	/// <summary>Logs only: no gift code is ever accepted, so OnHuaWeiGiftCodeSuccessed is not called.</summary>
	public static void OpenHuaWeiGiftCode()
	{
		Log("OpenHuaWeiGiftCode");
	}

	// ------------------------------------------------------------------ ads

	public static void SetAdsRemoved(bool removed)
	{
		Log("SetAdsRemoved", removed);
		sAdsRemoved = removed;
	}

	public static bool IsAdsRemoved()
	{
		return sAdsRemoved;
	}

	public static void RemoveAds()
	{
		Log("RemoveAds");
		sAdsVisible = false;
	}

	public static void ShowAds(string adsId, char sizeCode, int x, int y)
	{
		Log("ShowAds", adsId, sizeCode, x, y);
		sAdsVisible = true;
	}

	public static void HideAds()
	{
		Log("HideAds");
		sAdsVisible = false;
	}

	/// <summary>Whether the game asked for the banner (ShowAds) and has not hidden it since.</summary>
	public static bool IsAdsVisible()
	{
		return sAdsVisible;
	}

	/// <summary>Whether a banner is on screen: asked for and ads not removed.</summary>
	public static bool IsAdsReallyVisible()
	{
		return sAdsVisible && !sAdsRemoved;
	}

	/// <summary>The banner's pixel size while it is really visible (728 x 90), zero otherwise.</summary>
	public static Vector2 GetAdsRealSize(char sizeCode)
	{
		if (!IsAdsReallyVisible())
		{
			return new Vector2(0f, 0f);
		}
		return new Vector2(728f, 90f);
	}

	public static void PrepareAdsFullScreen(string adsId)
	{
		Log("PrepareAdsFullScreen", adsId);
	}

	public static void ShowChartboost(WJUtils.ChartboostLocation location)
	{
		Log("ShowChartboost", location);
	}

	// ------------------------------------------------------------------ billing

	public static void SetIapDisabled(bool disabled)
	{
		Log("SetIapDisabled", disabled);
	}

	/// <summary>True when any of the ids is purchased (in memory; nothing is unless set).</summary>
	public static bool IsInAppPurchased(params string[] iapIds)
	{
		if (iapIds == null)
		{
			return false;
		}
		for (int i = 0; i < iapIds.Length; i++)
		{
			if (iapIds[i] != null && sPurchased.Contains(iapIds[i]))
			{
				return true;
			}
		}
		return false;
	}

	public static void SetInAppPurchased(string iapId, bool purchased)
	{
		Log("SetInAppPurchased", iapId, purchased);
		SetPurchasedForTest(iapId, purchased);
	}

	/// <summary>Unpaid: nothing is bought; the callback is answered at once with (tag, "F").</summary>
	public static void InAppPurchase(int tag, string iapId, System.Action<int, string> callback)
	{
		Log("InAppPurchase", tag, iapId);
		if (callback != null)
		{
			callback(tag, IapFailedValue);
		}
	}

	/// <summary>Unpaid: nothing is restored; the callback is answered at once with (tag, "F"), never "R".</summary>
	public static void InAppRestore(int tag, System.Action<int, string> callback)
	{
		Log("InAppRestore", tag);
		if (callback != null)
		{
			callback(tag, IapFailedValue);
		}
	}

	/// <summary>No store information offline: an empty list (prices read as "unknown").</summary>
	public static List<object> GetProductInfoList()
	{
		return new List<object>();
	}

	// ------------------------------------------------------------------ reward videos

	public static bool IsGetFreeUnlocked(string key)
	{
		return key != null && sGetFreeUnlocked.Contains(key);
	}

	public static void SetGetFreeUnlocked(string key, bool unlocked)
	{
		Log("SetGetFreeUnlocked", key, unlocked);
		if (key == null)
		{
			return;
		}
		if (unlocked)
		{
			sGetFreeUnlocked.Add(key);
		}
		else
		{
			sGetFreeUnlocked.Remove(key);
		}
	}

	/// <summary>No video plays offline: OnGetFreeRewardVideoClose(key, 0) is raised at once (not rewarded).</summary>
	public static void PlayGetFreeRewardVideo(string key, bool b = false)
	{
		Log("PlayGetFreeRewardVideo", key, b);
		if (OnGetFreeRewardVideoClose != null)
		{
			OnGetFreeRewardVideoClose(key, 0);
		}
	}

	// ------------------------------------------------------------------ screenshots

	public static Texture2D CaptureScreen(Camera camera)
	{
		return CaptureScreen(camera, false);
	}

	/// <summary>A blank screen-sized picture (nothing is drawn), kept as the last screenshot.</summary>
	public static Texture2D CaptureScreen(Camera camera, bool b)
	{
		Log("CaptureScreen", camera, b);
		Texture2D tex = new Texture2D(Screen.width, Screen.height);
		tex.name = "Screenshot";
		sLastScreenshot = tex;
		return tex;
	}

	/// <summary>Stamps the watermark onto the last screenshot (nothing to draw here) and hands the picture to the callback at once.</summary>
	public static void AppendWatermarkTemplate(GameObject watermark, System.Action<Texture2D> callback, float f = 0, int i = 0)
	{
		Log("AppendWatermarkTemplate", watermark, f, i);
		if (sLastScreenshot == null)
		{
			sLastScreenshot = new Texture2D(Screen.width, Screen.height);
			sLastScreenshot.name = "Screenshot";
		}
		if (callback != null)
		{
			callback(sLastScreenshot);
		}
	}

	/// <summary>Writes the last screenshot as &lt;persistentDataPath&gt;/LastScreenshot.png and returns that path ("" when there is none).</summary>
	public static string SaveLastScreenshot(bool b)
	{
		Log("SaveLastScreenshot", b);
		if (sLastScreenshot == null)
		{
			return string.Empty;
		}
		string path = Path.Combine(Application.persistentDataPath, "LastScreenshot.png");
		WritePng(sLastScreenshot, path);
		return path;
	}

	/// <summary>The system album is the folder &lt;persistentDataPath&gt;/&lt;albumName&gt;; each save adds Photo&lt;n&gt;.png.</summary>
	public static void SaveLastScreenshotToSystemAlbum(string albumName)
	{
		Log("SaveLastScreenshotToSystemAlbum", albumName);
		if (sLastScreenshot == null)
		{
			return;
		}
		string folder = Path.Combine(Application.persistentDataPath, albumName);
		Directory.CreateDirectory(folder);
		int n = 0;
		while (File.Exists(Path.Combine(folder, "Photo" + n + ".png")))
		{
			n++;
		}
		WritePng(sLastScreenshot, Path.Combine(folder, "Photo" + n + ".png"));
	}

	public static void ReleaseLastScreenshot()
	{
		Log("ReleaseLastScreenshot");
		sLastScreenshot = null;
	}

	static void WritePng(Texture2D tex, string path)
	{
		string dir = Path.GetDirectoryName(path);
		if (!string.IsNullOrEmpty(dir))
		{
			Directory.CreateDirectory(dir);
		}
		File.WriteAllBytes(path, tex.EncodeToPNG());
	}
}
