using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace TORVILOR
{
	public partial class IScriptableObjectReader<TReader, TAsset>
	{
		public static TAsset ScriptableObject { get; set; }
	}

	public enum Language { None }

	public partial class SettingAsset : UnityEngine.ScriptableObject
	{
		public TORVILOR.Language Language;
	}

	public partial class SettingReader
	{
	}

	public partial class SpringSkeleton : UnityEngine.MonoBehaviour
	{
		public float DynamicRatio;
	}

}
