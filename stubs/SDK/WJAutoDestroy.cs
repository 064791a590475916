// Stand-in for the company SDK's WJAutoDestroy component (global namespace): destroys its object
// once Delay seconds have passed; with no positive Delay, once its particle system has ended.
using UnityEngine;

public class WJAutoDestroy : MonoBehaviour
{
	public float Delay;
	float mElapsed;

	void Update()
	{
		mElapsed += Time.deltaTime;
		if (Delay > 0f)
		{
			if (mElapsed >= Delay)
			{
				Destroy(gameObject);
				enabled = false;
			}
			return;
		}
		ParticleSystem ps = GetComponent<ParticleSystem>();
		if (ps != null && mElapsed > 0f && !ps.IsAlive(true))
		{
			Destroy(gameObject);
			enabled = false;
		}
	}
}
