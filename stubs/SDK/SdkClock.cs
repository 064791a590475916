// Stand-in helper for the company SDK (not SDK API): the clock the SDK's static services (sound
// lengths, CanClick) measure with: the engine's real-time clock, which the host advances frame by
// frame and EngineHost.Reset sets back to zero.
using UnityEngine;

internal static class SdkClock
{
	/// <summary>Seconds of engine clock time (unscaled).</summary>
	public static float Now
	{
		get { return Time.realtimeSinceStartup; }
	}
}
