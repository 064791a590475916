using UnityEngine;

/// <summary>
/// While isEnable is true, raises OnTrigger after a random wait between MinInterval and
/// MaxInterval seconds, then draws a new wait. The page sets isEnable; this component never
/// resets it itself, since its Awake and Start may run after the page has set it.
/// </summary>
public class RandomIdleController : MonoBehaviour
{
	public event ED_Void OnTrigger;
	public bool isEnable;

	public float MinInterval = 5f;
	public float MaxInterval = 10f;

	protected float mWaitTime = -1f;
	protected bool mWasEnabled = false;

	void Update()
	{
		if (!isEnable)
		{
			mWasEnabled = false;
			return;
		}

		// Each time the page turns it back on, the wait starts again from a new random length.
		if (!mWasEnabled)
		{
			mWasEnabled = true;
			mWaitTime = NextInterval();
		}

		mWaitTime -= Time.deltaTime;
		if (mWaitTime <= 0f)
		{
			mWaitTime = NextInterval();
			if (OnTrigger != null)
			{
				OnTrigger();
			}
		}
	}

	/// <summary>
	/// A random wait in whole milliseconds, so the integer Random.Range can draw it.
	/// </summary>
	protected float NextInterval()
	{
		int min = Mathf.RoundToInt(Mathf.Min(MinInterval, MaxInterval) * 1000f);
		int max = Mathf.RoundToInt(Mathf.Max(MinInterval, MaxInterval) * 1000f);
		return Random.Range(min, max + 1) / 1000f;
	}
}
