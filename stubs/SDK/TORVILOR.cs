// Stand-in for the company framework types in the TORVILOR namespace: the settings asset and its
// reader (the language setting, English by default) and the spring-bone component SpringSkeleton
// (its DynamicRatio only; no bones are simulated).
using UnityEngine;

namespace TORVILOR
{
	/// <summary>Gives one shared TAsset, created on first use (EngineHost.Reset drops it).</summary>
	public class IScriptableObjectReader<TReader, TAsset>
	{
		static TAsset sAsset;
		static bool sCreated;

		// A fresh asset after the engine is reset.
		static IScriptableObjectReader()
		{
			EngineHost.Resetting += delegate()
			{
				sCreated = false;
				sAsset = default(TAsset);
			};
		}

		public static TAsset ScriptableObject
		{
			get
			{
				if (!sCreated)
				{
					sCreated = true;
					sAsset = System.Activator.CreateInstance<TAsset>();
				}
				return sAsset;
			}
		}
	}

	public enum Language { English }

	public class SettingAsset : ScriptableObject
	{
		/// <summary>The game's language; English unless the host sets it.</summary>
		public TORVILOR.Language Language = TORVILOR.Language.English;
	}

	public class SettingReader
	{
	}

	public class SpringSkeleton : MonoBehaviour
	{
		/// <summary>How strongly the spring bones follow motion (0 = off).</summary>
		public float DynamicRatio = 1f;
	}
}
