using UnityEngine;

/// <summary>
/// The knob that rides the edge of a RadioSlider's radial fill. Its local position when first
/// used is its place at the fill's start edge (fill 0 or 1), and the fill's centre is its
/// parent's origin. Particles under the knob play while it moves.
/// </summary>
public class ThumbFollow : MonoBehaviour
{
	protected Vector3 mStartPos = Vector3.zero;
	protected bool mIsInit = false;
	protected bool mParticleState = false;

	void Awake()
	{
		Init();
	}

	/// <summary>
	/// The knob may be inactive until the slider first runs, so the start position is taken on
	/// whichever call comes first.
	/// </summary>
	protected void Init()
	{
		if (!mIsInit)
		{
			mIsInit = true;
			mStartPos = transform.localPosition;
		}
	}

	public void ResetPoition()
	{
		Init();
		transform.localPosition = mStartPos;
		SetParticleState(false);
	}

	/// <summary>
	/// value is the fill amount, 0 to 1. The radial fill's edge sits value * 360 degrees round
	/// from the start, clockwise, or anticlockwise when invert is set.
	/// </summary>
	public void ChangeValueRadio(float value, bool invert)
	{
		Init();
		float angle = Mathf.Clamp01(value) * 360f;
		if (!invert)
		{
			angle = -angle;
		}
		transform.localPosition = Quaternion.Euler(0f, 0f, angle) * mStartPos;

		if (!mParticleState)
		{
			SetParticleState(true);
		}
	}

	public void SetParticleState(bool state)
	{
		mParticleState = state;
		ParticleSystem[] particles = GetComponentsInChildren<ParticleSystem>();
		if (particles == null)
		{
			return;
		}
		foreach (ParticleSystem particle in particles)
		{
			if (state)
			{
				particle.Play();
			}
			else
			{
				particle.Stop();
			}
		}
	}
}
