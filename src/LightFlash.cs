/*
 * Animates one property of a material over time by sampling a gradient, a curve, a Vector4 lerp or
 * a pair of textures with a parameter in [0, 1]. Start finds the material once from a Renderer, or
 * else from a Projector. Update feeds UpdateMaterial a ping-pong value of time times speed.
 */
using UnityEngine;

public class LightFlash : MonoBehaviour {
	public TargetType targetType;
	public string targetName = "_Color";
	public int materialIndex = 0;
	public bool timeEffect = true;
	public float speed = 1.0f;
	[Header("Color")]
	public Gradient colorGradient;
	[Header("Float")]
	public AnimationCurve floatCurve = AnimationCurve.Linear(0.0f, 0.0f, 1.0f, 1.0f);
	[Header("Vector4")]
	public Vector4 vectorFrom = Vector4.zero;
	public Vector4 vectorTo = Vector4.one;
	[Header("Texture")]
	public Texture textureLow;
	public Texture textureHigh;
	public float threshold = 0.5f;
	Material material;

	void Start ()
	{
		if (!material && GetComponent<Renderer> ())
			material = GetComponent<Renderer> ().materials [materialIndex];
		if (!material && GetComponent<Projector> ())
			material = GetComponent<Projector> ().material;
		// When no material is found, timeEffect is cleared so that Update never reaches
		// UpdateMaterial.
		if (!material) {
			Debug.LogError ("No Material");
			timeEffect = false;
			return;
		}
		
		UpdateMaterial (0.0f);
	}

	/// <summary>
	/// Mathf.PingPong(time * speed, 1) runs 0 to 1 and back; with speed 1, time 1.25 gives 0.75 and
	/// time 2.0 gives 0.
	/// </summary>
	void Update ()
	{
		//和时间相关
		if (timeEffect)
			UpdateMaterial (Mathf.PingPong (Time.time * speed, 1.0f));
	}

	void UpdateMaterial (float param)
	{
		switch (targetType) {
		case TargetType.Color:
			material.SetColor (targetName, colorGradient.Evaluate (param));
			break;
		case TargetType.Float:
			material.SetFloat (targetName, floatCurve.Evaluate (param));
			break;
		case TargetType.Vector:
			material.SetVector (targetName, Vector4.Lerp (vectorFrom, vectorTo, param));
			break;
		case TargetType.Texture:
			// Texture mode switches rather than blends: with threshold 0.5, a param of 0.49 picks
			// textureLow and 0.5 picks textureHigh.
			material.SetTexture (targetName, param < threshold ? textureLow : textureHigh);
			break;
		}
	}
}
