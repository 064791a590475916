using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public partial class LBPopupMenu : UnityEngine.MonoBehaviour
{
	public static LBPopupMenu Current { get; set; }
	public event System.Action OnCloseMenu;
	public event System.Action OnOpenMenu;
	public UIAtlas ButtonAtlas;
	public int ButtonDepth;
	public void RemoveButton(string name) => throw null;
	public void CloseMenu(bool b) => throw null;
}

public partial class LBSnapshot : UnityEngine.MonoBehaviour
{
	public static LBSnapshot Current { get; set; }
	public void ShowSnapshot(Texture2D tex) => throw null;
}

public enum MoreGameEvent { Show, Selected, Close }

public partial class WJApplication : UnityEngine.MonoBehaviour
{
	public static WJApplication AppInstance { get; set; }
	public virtual void OnApplicationStart() => throw null;
	public virtual void OnApplicationWillEnterForeground() => throw null;
	public virtual void OnApplicationDidEnterBackground() => throw null;
	public virtual void OnMoreGameEvent(MoreGameEvent e) => throw null;
}

public partial class WJAutoDestroy : UnityEngine.MonoBehaviour
{
	public float Delay;
}

public static partial class WJNGUITools
{
	public static GameObject GetActiveUIRootGameObject() => throw null;
	public static void FadeOutChildren(GameObject go, float duration, bool b1, bool b2) => throw null;
	public static void ScrollViewAutoScroll(UIScrollView scrollView, float a, float b) => throw null;
	public static void MoveScrollView(UIScrollView scrollView, float pos, float duration) => throw null;
}

public partial class WJSound2D : UnityEngine.MonoBehaviour
{
	public static int PlayEffect(string path, bool loop, float volume, float delay) => throw null;
	public static void PlayEffectOneShot(string path) => throw null;
	public static void PlayEffectOneShot(string path, float volume) => throw null;
	public static void PlayBackgroundMusic(string path) => throw null;
	public static void StopEffect(int id) => throw null;
	public static void StopAllEffect() => throw null;
	public static void PauseEffect(int id) => throw null;
	public static void ResumeEffect(int id) => throw null;
	public static bool IsPlaying(int id) => throw null;
	public static WJSound2D.PlayingEffectInfo FindEffect(int id) => throw null;
	public partial class PlayingEffectInfo
	{
	}
}

public static partial class WJUtils
{
	public static event System.Action<string, int> OnGetFreeRewardVideoClose;
	public static System.Action OnHuaWeiGiftCodeSuccessed;
	public static void Start(string packageName, string decryptKey) => throw null;
	public static void CallAction_Void(int action, string param) => throw null;
	public static void SyncHuaWeiStorePlist() => throw null;
	public static void UpdateMoreGameData(string appId) => throw null;
	public static void CheckRatingOnStartup(string title, string message, string url, bool b) => throw null;
	public static void PromptForRating(string title, string message, string url, bool rateAgain) => throw null;
	public static void UmengEvent(string eventId) => throw null;
	public static string GetThisAppVerName() => throw null;
	public static bool IsFirstRunAfterInstall() => throw null;
	public static void OpenURL(string url) => throw null;
	public static void SendEMail(string content) => throw null;
	public static void SharePhoto(string path, string text, string facebookAppId) => throw null;
	public static bool IsMoreGameEnabled() => throw null;
	public static void ShowMoreGameDialog(string appId, string url) => throw null;
	public static void GameCenterShowLeaderBoard() => throw null;
	public static void OpenHuaWeiGiftCode() => throw null;
	public static void SetAdsRemoved(bool removed) => throw null;
	public static bool IsAdsRemoved() => throw null;
	public static void RemoveAds() => throw null;
	public static void ShowAds(string adsId, char sizeCode, int x, int y) => throw null;
	public static void HideAds() => throw null;
	public static bool IsAdsVisible() => throw null;
	public static bool IsAdsReallyVisible() => throw null;
	public static Vector2 GetAdsRealSize(char sizeCode) => throw null;
	public static void PrepareAdsFullScreen(string adsId) => throw null;
	public static void ShowChartboost(WJUtils.ChartboostLocation location) => throw null;
	public static void SetIapDisabled(bool disabled) => throw null;
	public static bool IsInAppPurchased(params string[] iapIds) => throw null;
	public static void SetInAppPurchased(string iapId, bool purchased) => throw null;
	public static void InAppPurchase(int tag, string iapId, System.Action<int, string> callback) => throw null;
	public static void InAppRestore(int tag, System.Action<int, string> callback) => throw null;
	public static List<object> GetProductInfoList() => throw null;
	public static bool IsGetFreeUnlocked(string key) => throw null;
	public static void SetGetFreeUnlocked(string key, bool unlocked) => throw null;
	public static void PlayGetFreeRewardVideo(string key, bool b = false) => throw null;
	public static Texture2D CaptureScreen(Camera camera) => throw null;
	public static Texture2D CaptureScreen(Camera camera, bool b) => throw null;
	public static void AppendWatermarkTemplate(GameObject watermark, System.Action<Texture2D> callback, float f = 0, int i = 0) => throw null;
	public static string SaveLastScreenshot(bool b) => throw null;
	public static void SaveLastScreenshotToSystemAlbum(string albumName) => throw null;
	public static void ReleaseLastScreenshot() => throw null;
	public static GameObject FindGameObjectByName(this GameObject root, string name) => throw null;
	public static GameObject FindGameObjectByNameInAllChildren(this GameObject root, string name) => throw null;
	public static T FindComponent<T>(GameObject root, string name) where T : Component => throw null;
	public static GameObject InstantiatePrefab(string path) => throw null;
	public static GameObject InstantiatePrefab(string path, GameObject parent) => throw null;
	public static GameObject InstantiatePrefab(string path, GameObject parent, bool resetTransform) => throw null;
	public static void AddChild(GameObject parent, GameObject child, bool b) => throw null;
	public static bool IsScreenPointHitGameObject(Vector2 screenPos, GameObject go, Camera camera, bool b) => throw null;
	public static bool CanClick(string key, float interval) => throw null;
	public static Vector2 Pixel2Ngui(Vector2 pixel) => throw null;
	public static float Pixel2Ngui(float pixel) => throw null;
	public static Vector3 ParseVector3String(string s) => throw null;
	public static int RandomInt(int max) => throw null;
	public enum ChartboostLocation { Default, Startup, HomeScreen, LevelComplete }
}

