// Stand-in for the company SDK's 2D sound player WJSound2D (global namespace; the game uses its
// static API only). Nothing is heard: it logs "[sound] <path>" for each effect or music it plays
// and "[sound-stop] <path>" when a playing effect is stopped, and keeps which effects play and for
// how long (the AudioClip placeholder's length when the engine gives one, else 1 s; a looping
// effect plays until stopped), measured on the engine's real-time clock. Its memory is cleared by EngineHost.Reset.
using System.Collections.Generic;
using UnityEngine;

public class WJSound2D : MonoBehaviour
{
	/// <summary>One effect started by PlayEffect or PlayEffectOneShot.</summary>
	public class PlayingEffectInfo
	{
		public int id;
		public string path;
		public bool loop;
		public float delay;
		/// <summary>SDK clock time of the play call.</summary>
		public float startTime;
		/// <summary>Clip length in seconds.</summary>
		public float length;
		public bool paused;
		/// <summary>Clock time spent paused, which does not count towards the length.</summary>
		public float pausedTime;
		public float pauseStart;

		/// <summary>Whether the effect still plays at clock time now (during its delay too; not while paused).</summary>
		public bool IsPlayingAt(float now)
		{
			if (paused)
			{
				return false;
			}
			return !IsOverAt(now);
		}

		public bool IsOverAt(float now)
		{
			if (loop)
			{
				return false;
			}
			float end = paused ? pauseStart : now;
			return end - startTime - pausedTime >= delay + length;
		}
	}

	const float DefaultLength = 1f;

	static int sNextId = 1;
	static List<PlayingEffectInfo> sEffects = new List<PlayingEffectInfo>();
	static string sMusic;

	static WJSound2D()
	{
		EngineHost.Resetting += ResetForHost;
	}

	internal static void ResetForHost()
	{
		sEffects.Clear();
		sMusic = null;
		sNextId = 1;
	}

	static void Prune()
	{
		float now = SdkClock.Now;
		for (int i = sEffects.Count - 1; i >= 0; i--)
		{
			if (sEffects[i].IsOverAt(now))
			{
				sEffects.RemoveAt(i);
			}
		}
	}

	static float ClipLength(string path)
	{
		AudioClip clip = Resources.Load<AudioClip>(path);
		if (clip == null || clip.length <= 0f)
		{
			return DefaultLength;
		}
		return clip.length;
	}

	static PlayingEffectInfo Begin(string path, bool loop, float volume, float delay)
	{
		EngineHost.Print("[sound] " + path);
		PlayingEffectInfo info = new PlayingEffectInfo();
		info.id = sNextId++;
		info.path = path;
		info.loop = loop;
		info.delay = delay > 0f ? delay : 0f;
		info.startTime = SdkClock.Now;
		info.length = ClipLength(path);
		sEffects.Add(info);
		return info;
	}

	/// <summary>Plays an effect and returns its id (never -1).</summary>
	public static int PlayEffect(string path, bool loop, float volume, float delay)
	{
		return Begin(path, loop, volume, delay).id;
	}

	public static void PlayEffectOneShot(string path)
	{
		PlayEffectOneShot(path, 1f);
	}

	/// <summary>Plays an effect once; it is kept (for StopAllEffect) but its id is not handed out.</summary>
	public static void PlayEffectOneShot(string path, float volume)
	{
		Begin(path, false, volume, 0f);
	}

	/// <summary>Switches the background music (loops); asking for the music already playing changes nothing.</summary>
	public static void PlayBackgroundMusic(string path)
	{
		if (sMusic == path)
		{
			return;
		}
		sMusic = path;
		EngineHost.Print("[sound] " + path);
	}

	public static void StopEffect(int id)
	{
		PlayingEffectInfo info = FindEffect(id);
		if (info != null)
		{
			sEffects.Remove(info);
			EngineHost.Print("[sound-stop] " + info.path);
		}
	}

	/// <summary>Stops every effect (not the music).</summary>
	public static void StopAllEffect()
	{
		Prune();
		List<PlayingEffectInfo> all = new List<PlayingEffectInfo>(sEffects);
		sEffects.Clear();
		for (int i = 0; i < all.Count; i++)
		{
			EngineHost.Print("[sound-stop] " + all[i].path);
		}
	}

	public static void PauseEffect(int id)
	{
		PlayingEffectInfo info = FindEffect(id);
		if (info != null && !info.paused)
		{
			info.paused = true;
			info.pauseStart = SdkClock.Now;
		}
	}

	public static void ResumeEffect(int id)
	{
		PlayingEffectInfo info = FindEffect(id);
		if (info != null && info.paused)
		{
			info.pausedTime += SdkClock.Now - info.pauseStart;
			info.paused = false;
		}
	}

	/// <summary>Whether the effect with that id still plays (a paused one does not).</summary>
	public static bool IsPlaying(int id)
	{
		PlayingEffectInfo info = FindEffect(id);
		return info != null && info.IsPlayingAt(SdkClock.Now);
	}

	/// <summary>The effect with that id while it plays or is paused, else null.</summary>
	public static WJSound2D.PlayingEffectInfo FindEffect(int id)
	{
		Prune();
		for (int i = 0; i < sEffects.Count; i++)
		{
			if (sEffects[i].id == id)
			{
				return sEffects[i];
			}
		}
		return null;
	}
}
