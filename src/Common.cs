/*
 * Static helpers shared across scenes: app constants, purchase and price lookups keyed by
 * StoreTemplate entries, banner placement and UI offsetting around it, a ChartBoost display
 * counter, sound playback driven by SoundTemplate entries, and particle spawning. Static fields
 * keep state between calls. s_soundIds maps a sound key to the id of its newest tracked playback,
 * and every key-based stop, pause, resume and query goes through it. mSoundLastPlayTime throttles
 * interval playback, and s_lastAdPos and s_chartBoostCount remember ad placement and display
 * count.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using Holoville.HOTween;

public class Common
{
	/// <summary>
	/// ShowAds maps Top to a vertical argument of -1 and any other value to -2.
	/// </summary>
	public enum AdsPosition
	{
		Top,
		Bottom,
	}

	//游戏信息
	public const string URL_TWITTER                = "http://twitter.com/examplestudio";			//twitter 网址
	public const string URL_FACEBOOK               = "http://studio.example/t+wxhp";					//facebook 网址
	public const string URL_FOR_PARENTS            = "http://studio.example/for_parents.html";		//老爸,老妈 页面(显示此游戏“儿童安全”特征情况)
	

	public const string MESSAGE_RESET              = "Reset?|Are you sure you want to reset?";				//重新开始
	public const string MESSAGE_GOHOME             = "Are you sure you want to start over? All changes will be lost.";			//返回主界面
	
	//FaceBook
	public const string FACEBOOK_APPID             = "YOUR_FACEBOOK_APP_ID";							//FaceBook中创建的应用ID
	public const string FACEBOOK_SHARE             = "";								//FaceBook是否显示
	
	//Save To Photo Album
	public const string SAVETO_ALBUM_FOLDER        = "DancingParty";				//保存图片时的相册文件夹名称
	


	public const string PACKAGE_NAME			 = "com.torvilor.dancingparty";	//程序包的名称(目前用于关联AppStore)
	public const string DESCRIPTION_NAME		 = "公主的梦幻舞会";		// 此app的显示名称(用于分享邮件的显示)

	public const string THIS_APP_ID				= "YOUR_APP_ID";	// 在AppStore中具体游戏登陆的ID(用于显示游戏评价及跳转到此游戏详细界面)
	public const string THIS_APP_STORE_URL              = "market://details?id=com.torvilor.dancingparty";		//跳转到某游戏的在AppStore中的详细页面	  
	public const string THIS_APP_STORE_URL_LONG            = "http://appstore.huawei.com/app/YOUR_APP_ID";		//跳转到某游戏的在AppStore中的详细页面  
	// Google Ads
	public const string GOOGLE_ADS_ID				= "YOUR_ADMOB_BANNER_ID";	//Google Ads的ID  banner
	public const string GOODLE_ADS_ID_INTERSTITIAL	= "YOUR_ADMOB_INTERSTITIAL_ID";	// interstitial

	// EMail
	public const string EMAIL_FEEDBACK             = "contact@studio.example|反馈 公主的梦幻舞会!(安卓) V";

	public const string EMAIL_SHARE                = "|公主的梦幻舞会!|找到一个很好玩的儿童游戏，赶快下载下来玩玩吧!\n\n 这是下载地址: http://appstore.huawei.com/app/YOUR_APP_ID|";


	// Rate
	public const string RATE_TITLE			= "";

		public const string RATE_MESSAGE               = "If you like this game please rate it to keep free updates coming. Thanks!";
		public const string RATE_URL			   = "http://appstore.huawei.com/app/YOUR_APP_ID";				//跳转到app store里的URL
		public const bool RATE_NEW_VERSION_RATE_AGAIN = false;				//每次更新游戏后会弹出打分选项，小孩把手机二次转交给父亲会弹出家长留评价的弹出框，如设为false就只弹一次

	//More Game
	public const string URL_MOREGAME_DEF            = "market://search?q=examplestudio&c=apps";

	public static bool IsInAppPurchased ()
	{
		// Stays true only while every product except GetAll and NoAds is bought; with no such
		// products it is never cleared.
		bool other = true;

		Dictionary<string, StoreTemplate> dic = StoreTemplate.Dic();
		foreach (KeyValuePair<string, StoreTemplate> pair in dic)
		{
			if (pair.Key == "GetAll" || pair.Key == "NoAds") {
				continue;
			}
			other &= WJUtils.IsInAppPurchased(pair.Value.IapId);
		}
	
	    // Example: entries GetAll, NoAds, Game and Item, with only Game and Item bought, give
	    // true; GetAll alone also gives true.
	    return WJUtils.IsInAppPurchased(StoreTemplate.Tem("GetAll").IapId) || other;
	}

	public static string GetIapGetAllPrice ()
	{
		return GetProductPriceByIapId(StoreTemplate.Tem("GetAll").IapId);
	}

	public static string GetIapGamePrice ()
	{
		return GetProductPriceByIapId(StoreTemplate.Tem("Game").IapId);
	}
	
	public static string GetIapItemPrice ()
	{
		return GetProductPriceByIapId(StoreTemplate.Tem("Item").IapId);
	}
	
	public static string GetIapNoAdsPrice ()
	{
		return GetProductPriceByIapId(StoreTemplate.Tem("NoAds").IapId);
	}

	public static string GetIapDressPrice ()
	{
		return GetProductPriceByIapId(StoreTemplate.Tem("Dress").IapId);
	}

	public static string GetIapPonyPrice ()
	{
		return GetProductPriceByIapId(StoreTemplate.Tem("Pony").IapId);
	}
	
	public static string GetIapIslandPrice (string key)
	{
		return GetProductPriceByIapId(StoreTemplate.Tem(key).IapId);
	}





	// Ads
	static AdsPosition s_lastAdPos = AdsPosition.Bottom;


	public static void ShowAds(AdsPosition adPos)
	{
		if (IsAdsRemoved())
		{
			return ;
		}

		// Recorded only when ads are not removed, so GetAdsLastPos reports the last placement
		// actually sent to WJUtils.ShowAds, defaulting to Bottom.
		s_lastAdPos = adPos;

		int yPos = (adPos == Common.AdsPosition.Top ? -1 : -2);
		// GetAdsRealSize passes the same '5' character; keep the two in step.
		WJUtils.ShowAds(GOOGLE_ADS_ID, '5', -2, yPos);
	}

	public static AdsPosition GetAdsLastPos ()
	{
		return s_lastAdPos;
	}
	
	public static void ShowAdsLastPos ()
	{
		ShowAds(s_lastAdPos);
	}

	public static Vector2 GetAdsRealSize ()
	{
		if (IsAdsRemoved())
		{
			return Vector2.zero;
		}

		return WJUtils.GetAdsRealSize('5');
	}
	
	public static Vector2 GetAdsRealSizeNgui()
	{
		Vector2 adsPixelSize = GetAdsRealSize();
		Vector2 ngui = WJUtils.Pixel2Ngui(adsPixelSize);
		
		return ngui;
	}

	public static bool IsAdsRemoved ()
	{
		return WJUtils.IsAdsRemoved();
	}

	public static bool IsAdsReallyVisible()
	{
		return WJUtils.IsAdsReallyVisible();
	}
	
	
	// =====================================================================================
	// Misc...
	// =====================================================================================
	
	public static void SetUIAnchorOffsetByAds (string[] anchorGoPaths)
	{
		// Each call moves the ad mask height and each listed anchor's y offset 40% of the way
		// toward its target, so repeated calls ease them in rather than jumping.
		bool isAdsVisible = IsAdsReallyVisible();
		
		GameObject uiroot = GameObject.Find("UI Root");
		Transform uirootTransform = uiroot.transform;
		GameObject adsMaskGo = null;
		
		// Reuses an existing AdsMask child of UI Root; a new one is made from the prefab only when
		// ads are visible and none exists.
		Transform adsMask = uirootTransform.Find("AdsMask");
		if (adsMask) {
			adsMaskGo = adsMask.gameObject;
		}
		
		float anchorYOffset = 0;
		if (isAdsVisible) {
			AdsPosition adpos = GetAdsLastPos();
			Vector2 adsNguiSize = GetAdsRealSizeNgui();
			
			if (!adsMaskGo) {
				adsMaskGo = NGUITools.AddChild(uiroot, Resources.Load("UI/Base/Prefabs/AdsMask") as GameObject);
				// Pushes the mask 400 units back along z from where AddChild placed it.
				adsMaskGo.transform.localPosition -= new Vector3(0, 0, 400);
				adsMaskGo.name = "AdsMask";
			}
			
			UIAnchor mask_anchor = adsMaskGo.GetComponent<UIAnchor>();
			UISprite mask = adsMaskGo.GetComponent<UISprite>();
			
			// Width is fixed at 1536; height blends 60% of the old height with 40% of the ad's
			// NGUI height. Example: old 0 and ad 100 give 40, then 64, then 78 after int
			// truncation.
			mask.SetDimensions(1536, (int)(mask.height * 0.6f + 0.4f * adsNguiSize.y));
			// The mask is anchored and pivoted on the same edge as the banner.
			if (adpos == AdsPosition.Bottom) {
				mask_anchor.side = UIAnchor.Side.Bottom;
				mask.pivot = UIWidget.Pivot.Bottom;
			} else {
				mask_anchor.side = UIAnchor.Side.Top;
				mask.pivot = UIWidget.Pivot.Top;
			}
			
			adsMaskGo.SetActive(true);
			mask_anchor.enabled = true;
			
			
			// Offsets use the raw pixel size rather than the NGUI size used for the mask; a top
			// banner gives a negative y offset, a bottom one a positive offset.
			Vector2 ads = GetAdsRealSize();
			anchorYOffset = -ads.y;
			if (adpos == AdsPosition.Bottom) {
				anchorYOffset = -anchorYOffset;
			}
			
		} else if (adsMaskGo) {
			
			UISprite mask = adsMaskGo.GetComponent<UISprite>();
			UIAnchor mask_anchor = adsMaskGo.GetComponent<UIAnchor>();
			
			// With ads hidden, the height decays 40% per call, e.g. 100, 60, 36; the mask is not
			// deactivated.
			mask.SetDimensions(1536, (int)(mask.height * 0.6f));
			mask_anchor.enabled = true;
		}
		
		foreach (string path in anchorGoPaths)
		{
			// Missing paths are skipped; a found object without a UIAnchor makes the next line
			// throw.
			if (uirootTransform.Find(path) == null) continue;
			
			UIAnchor anchor = uirootTransform.Find(path).GetComponent<UIAnchor>();
			if (anchor.pixelOffset.y != anchorYOffset) {
				// Same 60/40 blend as the mask: offset 0 with target 50 becomes 20, then 32; the
				// anchor is enabled again after each change.
				anchor.pixelOffset.y = anchor.pixelOffset.y * 0.6f + 0.4f * anchorYOffset;
				anchor.enabled = true;
			}
		}
	}


	/// <summary>
	/// Counts ShowChartBoost calls and is reset to zero whenever an ad is shown.
	/// </summary>
	static int s_chartBoostCount = 0;
	public static void ShowChartBoost(bool forceCount = false, bool forceShow = false, WJUtils.ChartboostLocation location = WJUtils.ChartboostLocation.LevelComplete)
	{
		ChartBoostAddCounter();
		ChartBoostCheckCounterAndShow(forceCount, forceShow, location);
	}
	
	public static void ChartBoostAddCounter()
	{
		++s_chartBoostCount;
	}

	public static void ChartBoostCheckCounterAndShow(bool forceCount = false, bool forceShow = false, WJUtils.ChartboostLocation location = WJUtils.ChartboostLocation.LevelComplete)
	{
		// Shows on exactly the third counted call, or when either flag is set. Example: three
		// ShowChartBoost calls without flags show once, on the third; a forced call shows at once
		// and restarts the count.
		if (s_chartBoostCount == 3 || forceCount || forceShow)
		{
			WJUtils.ShowChartboost(location);
			s_chartBoostCount = 0;
		}
	}










	public static bool IsGetFreeRewardVideoReady (bool removeGetFreeByAdsRemoved = true)
	{
		bool vi = false;

		return vi;
	}

	/// <summary>
	/// Each entry must be a Dictionary&lt;string, object&gt; with string productID and productPrice
	/// values, or the casts throw; the first matching productID wins, and an empty list or no match
	/// returns unknown.
	/// </summary>
	public static string GetProductPriceByIapId (List<object> productInfoList, string iapId)
	{
		Dictionary<string, object> result;
		foreach (object obj in productInfoList)
		{
			result = (Dictionary<string, object>)obj;
			if ((string)result["productID"] == iapId)
			{
				return (string)result["productPrice"];
			}
		}
		
		return "unknown";
	}

	public static string GetProductPriceByIapId (string iapId)
	{
		return GetProductPriceByIapId(WJUtils.GetProductInfoList(), iapId);
	}
	
	
	/// <summary>
	/// Reuses the AudioSource at audioSourceIndex when there is one; otherwise it adds a new
	/// source, which lands at index sources.Length. Example: one source and index 2 add a second
	/// source at index 1.
	/// </summary>
	public static void PlaySoundEffect3D (GameObject go, string soundKey, bool isloop, float minDis, float maxDis, float volume, float delay, int audioSourceIndex = 0)
	{
		AudioSource	s;
		AudioSource[] sources = go.GetComponents<AudioSource>();
		if (sources.Length <= audioSourceIndex) {
			s = go.AddComponent<AudioSource>();
			s.playOnAwake = false;
		} else {
			s = sources[audioSourceIndex];
		}
		
		SoundTemplate st;
		if (!SoundTemplate.Dic().TryGetValue(soundKey, out st))
		{
			Debug.Log("not found SoundEffect key:" + soundKey);
			return;
		}
		
		// A template name may list several clip names separated by ':'; one is picked at random
		// and loaded from Resources/Audio.
		string[] names = st.Name.Split(new char[]{':'});
		s.clip = Resources.Load<AudioClip>("Audio/" + names[WJUtils.RandomInt(names.Length)]);
		s.loop = isloop;
		s.volume = volume;
		s.rolloffMode = AudioRolloffMode.Linear;
		s.minDistance = minDis;
		s.maxDistance = maxDis;
		s.PlayDelayed(delay);
	}
	
	public static void PlaySoundEffect3D (GameObject go, string soundKey, int audioSourceIndex = 0)
	{
		SoundTemplate st;
		if (!SoundTemplate.Dic().TryGetValue(soundKey, out st))
		{
			Debug.Log("not found SoundEffect key:" + soundKey);
			return;
		}
		
		// The template's loop, volume and delay, with the engine's default 3D distances (1 to 500).
		PlaySoundEffect3D(go, soundKey, st.IsLoop, 1f, 500f, st.Volume, st.Delay, audioSourceIndex);
	}
	
	public static void StopSoundEffect3D (GameObject go, int audioSourceIndex = -1)
	{
		AudioSource[] sources = go.GetComponents<AudioSource>();
		
		// -1 stops every AudioSource on the object; an index past the end does nothing.
		if (audioSourceIndex == -1) {
			foreach (AudioSource s in sources) {
				s.Stop();
			}
		} else if (audioSourceIndex < sources.Length) {
			sources[audioSourceIndex].Stop();
		}
	}

	/// <summary>
	/// One-shot plays are never recorded, so key-based stop, pause, resume and queries cannot reach
	/// them.
	/// </summary>
	static Dictionary<string, int> s_soundIds = new Dictionary<string, int>();

	public static int PlaySoundEffect (string soundKey)
	{
		SoundTemplate st;
		if (!SoundTemplate.Dic().TryGetValue(soundKey, out st))
		{
			Debug.LogWarning("not found SoundEffect key:" + soundKey);
			return -1;
		}
		
		return PlaySoundEffect(soundKey, st.Delay, st.IsLoop, st.Volume, false, st);
	}

	// 临时先这么写，这种方法不能停止 (仅支持一次性的 SoundEffect.txt 加进来音效）
	public static void PlaySoundEffectOneShot (string soundKey)
	{
		SoundTemplate st;
		if (!SoundTemplate.Dic().TryGetValue(soundKey, out st))
		{
			Debug.LogWarning("not found SoundEffect key:" + soundKey);
			return;
		}

		PlaySoundEffect(soundKey, st.Delay, st.IsLoop, st.Volume, true, st);
	}
	
	public static int PlaySoundEffect (string soundKey, float delay, bool isLoop, float volume, bool bOneShot = false, SoundTemplate st = null)
	{
		int ret = -1;
		// A supplied template is used as is; soundKey then serves only as the s_soundIds key and
		// in log messages.
		if (st == null && !SoundTemplate.Dic().TryGetValue(soundKey, out st))
		{
			Debug.LogWarning("not found SoundEffect key:" + soundKey);
			return -1;
		}
		
		string[] names = st.Name.Split(new char[]{':'});
		if (names.Length == 0) {
			Debug.LogWarning("播放声音失败: " + soundKey);
			return -1;
		}

		// Example: Name a::b splits into a, an empty entry and b, so a third of calls pick the
		// empty entry and fail below.
		string randomName = names[UnityEngine.Random.Range(0, names.Length)];
		if (randomName == string.Empty)	{
			Debug.LogWarning("播放声音失败: " + soundKey);
			return -1;
		}
		
		// 判断声音之间的互斥
		if (st.MutexSoundID != string.Empty) {
			names = st.MutexSoundID.Split(new char[]{','});
			
			for (int i = 0; i < names.Length; i++)
			{
				if (IsPlaySoundEffect(names[i]))
				{
					UnityEngine.Debug.Log("播放声音失败[被互斥掉了!]: " + soundKey);
					return -1;
				}
			}
		}

		// 播放声音之前干掉指定的声音。
		if (st.MutexAndStopSoundID != string.Empty) {
			names = st.MutexAndStopSoundID.Split(new char[]{','});
			
			for (int i = 0; i < names.Length; i++)
			{
				StopSoundEffect(names[i]);
			}
		}
		
		// 播放声音
		if (bOneShot) {
			// One-shot playback returns no id, so ret stays -1 and nothing is recorded.
			WJSound2D.PlayEffectOneShot("Audio/" + randomName, volume);
		} else {
			ret = WJSound2D.PlayEffect("Audio/" + randomName, isLoop, volume, delay);
			
			if (ret != -1) {
				// Overwrites any older id for the key, so only the newest playback can be reached
				// by key.
				if (s_soundIds.ContainsKey(soundKey)) {
					s_soundIds[soundKey] = ret;
				} else {
					s_soundIds.Add(soundKey, ret);
				}
			}
		}
		
		return ret;
	}

	public static int PlaySoundEffectByInterval (string soundKey, float interval)
	{
		SoundTemplate st;
		if (!SoundTemplate.Dic().TryGetValue(soundKey, out st))
		{
			UnityEngine.Debug.Log("not found SoundEffect key:" + soundKey);
			return -1;
		}
		
		return PlaySoundEffectByInterval(soundKey, interval, st.Delay, st.IsLoop, st.Volume);
	}


	/// <summary>
	/// Real time of the last allowed play per key; realtimeSinceStartup is unaffected by
	/// Time.timeScale.
	/// </summary>
	static protected Dictionary<string, float> mSoundLastPlayTime = new Dictionary<string, float>();

	public static int PlaySoundEffectByInterval (string soundKey, float interval, float delay, bool isLoop, float volume)
	{
		// 第一次播放应该是有声音的。
		if (mSoundLastPlayTime.ContainsKey(soundKey))
		{
			// Example: interval 0.5 and last play at 10.0: a call at 10.4 returns -1, and a call
			// at 10.6 plays and records 10.6. The time is recorded before playing, so a play
			// refused by a mutex still starts a new interval.
			if (mSoundLastPlayTime[soundKey] + interval < Time.realtimeSinceStartup)
			{
				mSoundLastPlayTime[soundKey] = Time.realtimeSinceStartup;
				return PlaySoundEffect(soundKey, delay, isLoop, volume, false, null);
			}
		}
		else
		{
			mSoundLastPlayTime.Add(soundKey, Time.realtimeSinceStartup);
			return PlaySoundEffect(soundKey, delay, isLoop, volume, false, null);
		}
		
		return -1;
	}


	public static void StopSoundEffect (string soundKey)
	{
		if (s_soundIds.ContainsKey(soundKey))
		{
			StopSoundEffect(s_soundIds[soundKey]);
		}
	}
	
	public static void StopSoundEffect (int soundId)
	{
		WJSound2D.StopEffect(soundId);
	}

	public static WJSound2D.PlayingEffectInfo FindSound (string soundKey)
	{
		WJSound2D.PlayingEffectInfo ret = null;

		if (s_soundIds.ContainsKey(soundKey))
		{
			ret = FindSound(s_soundIds[soundKey]);
		}

		return ret;
	}

	public static WJSound2D.PlayingEffectInfo FindSound (int soundId)
	{
		return WJSound2D.FindEffect(soundId);
	}
	
	public static bool IsPlaySoundEffect (string soundKey)
	{
		bool ret = false;

		if (s_soundIds.ContainsKey(soundKey))
		{
			ret = IsPlaySoundEffect(s_soundIds[soundKey]);
		}

		return ret;
	}
	
	public static bool IsPlaySoundEffect (int soundId)
	{
		return WJSound2D.IsPlaying(soundId);
	}

	public static void PauseEffect (int soundId)
	{
		WJSound2D.PauseEffect(soundId);
	}

	public static void PauseEffect (string soundKey)
	{
		if (s_soundIds.ContainsKey(soundKey))
		{
			PauseEffect(s_soundIds[soundKey]);
		}
	}

	public static void ResumeEffect (int soundId)
	{
		WJSound2D.ResumeEffect(soundId);
	}

	public static void ResumeEffect (string soundKey)
	{
		if (s_soundIds.ContainsKey(soundKey))
		{
			ResumeEffect(s_soundIds[soundKey]);
		}
	}

	// 要求 Resources下的 Particles。例如 nameanddestroy("Particles/Firework001", 100f)
	public static ParticleSystem ShowParticles (string name, GameObject parent, float destroyDelay = -1, bool isSoundEffect = false)
	{
		// The prefab must carry a ParticleSystem, or GetComponent returns null and the later lines
		// throw.
		ParticleSystem ps;
		if (parent != null) {
			ps = WJUtils.InstantiatePrefab(name, parent).GetComponent<ParticleSystem>();
		} else {
			ps = WJUtils.InstantiatePrefab(name).GetComponent<ParticleSystem>();
		}
		
		if (destroyDelay > 0) {
			ps.gameObject.AddComponent<WJAutoDestroy>().Delay = destroyDelay;
		}
		
		if (isSoundEffect)
		{
			// Example: Particles/Firework001 gives Firework001, so the sound key is
			// Particles:Firework001; a name without '/' is used whole.
			string psName = name.Substring(name.LastIndexOf('/') + 1);
			Common.PlaySoundEffect("Particles:" + psName);
		}
		
		return ps;
	}
	
	
	//========
	/// <summary>
	/// Sets the scene touch enable.（执行此命令将Page上的生命周形式回调（OnPageWillForeground等）enabled的值固定，
	/// 如上层Page为false，底层Page为true，此时调此函数设置为false，则底层页面的生命周期形式回调也将启用为false）
	/// </summary>
	public static void SetSceneTouchEnable (bool enable)
	{
		if (PBase.Instance) {
			PBase.Instance.SetSceneTouchEnable(enable);
		}
	}
}
