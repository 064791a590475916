/*
 * Runs OnDoRefresh at most once per Update after Dirty is called. It starts dirty, so subclasses
 * refresh on their first frame.
 */
using UnityEngine;

public class DirtyObject : MonoBehaviour
{
	protected bool mIsDirty = true;
	
	public bool IsDirty
	{
		get
		{
			return mIsDirty;
		}
		set
		{
			mIsDirty = value;
		}
	}

	public void Dirty()
	{
		IsDirty = true;
	}
	
	protected virtual void OnDoRefresh()
	{
		
	}

	protected virtual void SuperUpdate()
	{
		if (mIsDirty)
		{
			OnDoRefresh();
			mIsDirty = false;
		}
	}
	
	void Update()
	{
		SuperUpdate();
	}
}
