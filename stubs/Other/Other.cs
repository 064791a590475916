using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace PlistCS
{
	public static partial class Plist
	{
		public static object readPlist(string path) => throw null;
		public static void writeXml(object value, string path) => throw null;
	}

}
public partial class ScreenOverlay : UnityEngine.MonoBehaviour
{
	public ScreenOverlay.OverlayBlendMode blendMode;
	public enum OverlayBlendMode { Multiply }
}

public partial class Vignetting : UnityEngine.MonoBehaviour
{
}

