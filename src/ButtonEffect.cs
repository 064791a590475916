/*
 * Start hooks OnButtonEffect into a sibling UIButton's click list. Each click plays an animation
 * and the shared button sound. On first use it adds an Animation component whose clip is loaded
 * from Resources.
 */
using UnityEngine;

public class ButtonEffect : MonoBehaviour
{
	public bool NeedSoundEffect = true;
	public bool NeedAnimation = true;

	void Start()
	{
		UIButton btn = gameObject.GetComponent<UIButton>();
		if (btn != null)
		{
			btn.onClick.Add(new EventDelegate(this, "OnButtonEffect"));
		}
	}

	public void OnButtonEffect()
	{
		if (NeedAnimation)
		{
			Animation animation = gameObject.GetComponent<Animation>();
			if (animation == null)
			{
				animation = gameObject.AddComponent<Animation>();
				animation.clip = Object.Instantiate(Resources.Load("UI/Base/Animation/Button")) as AnimationClip;
				animation.AddClip(animation.clip, "Button(Clone)");
			}

			animation.Play();
		}
	
		if (NeedSoundEffect)
		{
			Common.PlaySoundEffect("Common:button");
		}
	}
}
