// Stand-in for the company SDK's application object WJApplication (global namespace), base of the
// project's ApplicationScene: it becomes AppInstance, survives scene loads, and calls the virtual
// OnApplicationStart once from Start, after the boot scene has been built and woken. The engine's
// pause message becomes OnApplicationDidEnterBackground and OnApplicationWillEnterForeground.
using UnityEngine;

public enum MoreGameEvent { Show, Selected, Close }

public class WJApplication : MonoBehaviour
{
	static WJApplication sInstance;
	bool mStarted;

	/// <summary>The application object (the one that woke last; found in the scene if none woke yet).</summary>
	public static WJApplication AppInstance
	{
		get
		{
			if (sInstance == null)
			{
				sInstance = Object.FindObjectOfType<WJApplication>();
			}
			return sInstance;
		}
	}

	protected void Awake()
	{
		sInstance = this;
		DontDestroyOnLoad(gameObject);
	}

	protected void Start()
	{
		if (!mStarted)
		{
			mStarted = true;
			OnApplicationStart();
		}
	}

	void OnApplicationPause(bool paused)
	{
		if (paused)
		{
			OnApplicationDidEnterBackground();
		}
		else
		{
			OnApplicationWillEnterForeground();
		}
	}

	public virtual void OnApplicationStart()
	{
	}

	public virtual void OnApplicationWillEnterForeground()
	{
	}

	public virtual void OnApplicationDidEnterBackground()
	{
	}

	public virtual void OnMoreGameEvent(MoreGameEvent e)
	{
	}
}
