using UnityEngine;
using DG.Tweening;

//这种特效只控制了粒子的 粒子是一个拖尾或者光波 外围的球身是Mesh的materal流光 要渐变消失需要另外做处理
public class ParticleControlFade : MonoBehaviour
{
	private bool fadeOuted;

	//粒子原始的发射率
	private float[] originRate;

	public float fadeoutTime = 2.0f;
	public bool stop = true;

	void Start()
	{

	}

	#region NGUI FX 发射器的渐隐渐变
	/// <summary>
	/// Lerps the emission rate of every child ParticleSystem to zero over fadeoutTime, then
	/// optionally stops the root system.
	/// </summary>
	public void FadeOut(ED_Void call = null)
	{
		fadeOuted = true;

		ParticleSystem[] pars = this.GetComponent<ParticleSystem>().gameObject.GetComponentsInChildren<ParticleSystem>();

		// The array is sized only once, so a child added later would overflow it. The rates are
		// saved only then, so a later fade never stores already reduced rates.
		bool saveRates = originRate == null;
		if (saveRates)
		{
			originRate = new float[pars.Length];
		}

		int c = 0;
		foreach (ParticleSystem item in pars)
		{
			if (saveRates)
			{
				originRate[c] = item.emissionRate;//保存原始的发射率
			}
			c++;
		}

		Action a = Action.runAction(this.GetComponent<ParticleSystem>().gameObject, (progress) =>
		{
			int count = 0;
			foreach (ParticleSystem item in pars)
			{
				item.emissionRate = Mathf.Lerp(originRate[count], 0.0f, progress);
				count++;
			}
		}, fadeoutTime);

		a.overCall += () =>
		{
			if (stop)
			{
				this.GetComponent<ParticleSystem>().Stop();
			}

			if (call != null)
			{
				call();
			}
		};
	}

	/// <summary>
	/// Restores the saved rates, but only on children that still have emission enabled.
	/// </summary>
	public void RecoveryRate()
	{
		if (fadeOuted)
		{
			//恢复子物体渐隐发射器的原始发射率
			if (!GetComponent<ParticleSystem>().gameObject.activeSelf)
			{
				GetComponent<ParticleSystem>().gameObject.SetActive(true);
			}

			int c = 0;
			ParticleSystem[] pars = this.GetComponent<ParticleSystem>().gameObject.GetComponentsInChildren<ParticleSystem>();

			if (originRate == null)
			{
				originRate = new float[pars.Length];
			}
			foreach (ParticleSystem item in pars)
			{
				if (item.enableEmission)
				{
					item.emissionRate = originRate[c];//恢复到原始的发射率
				}
				c++;
			}
		}
	}
	#endregion
}
