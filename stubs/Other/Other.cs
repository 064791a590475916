// Stand-in for the engine's Standard Assets image effects ScreenOverlay and Vignetting (global
// namespace): camera post-effects that keep their settings only; nothing is drawn.
using UnityEngine;

public class ScreenOverlay : MonoBehaviour
{
	public enum OverlayBlendMode { Multiply, Overlay }

	public ScreenOverlay.OverlayBlendMode blendMode = ScreenOverlay.OverlayBlendMode.Overlay;
}

public class Vignetting : MonoBehaviour
{
}
