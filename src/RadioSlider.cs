/*
 * Plays a countdown on a Filled foreground sprite, optionally moving a thumb along with it, and
 * fires endCall when the countdown finishes. doAnimation adds an Action component whose step
 * callback sets the fill, and stopAnimation resets the fill and hides the visuals.
 */
using UnityEngine;

public class RadioSlider : MonoBehaviour {
	
	[Header("reference")]
	public UISprite forground;
	public ThumbFollow thumb;
	public bool invert;
	bool doAni;
	[Header("slider parameter")]
	public UIBasicSprite.FillDirection dir = UIBasicSprite.FillDirection.Radial360;
	public float duration = 1;
	public bool fullState = true;
	public bool autoHide = true;
	public bool useThumb = true;
	
	public event ED_Void endCall;

	void Start () {
		GameUtils.ASSERT(forground != null, "forground null");
		GameUtils.ASSERT(thumb != null, "thumb null", true);
		
		thumb.gameObject.SetActive(false);

		if(useThumb) {
			// With a thumb, the foreground stays hidden until doAnimation runs.
			forground.gameObject.SetActive(false);
		}
		resetValue(true);
	}
	
	void resetValue (bool start)
	{
		doAni = false;
		
		if (forground.type != UIBasicSprite.Type.Filled) {
			forground.type = UIBasicSprite.Type.Filled;
		}
		
		forground.fillAmount = fullState ? 1 : 0;
		if (!start) {
			// Action.stopAllAction is skipped on the first reset in Start.
			Action.stopAllAction (gameObject);
		}

		if(useThumb) {
			thumb.ResetPoition();
		}
	}
	
	public void doAnimation ()
	{
		// A second call while the countdown runs is ignored.
		if (doAni) {
			Debug.LogWarning("In Animation");
			return;
		}
		
		forground.gameObject.SetActive(true);
		if(useThumb) {
			thumb.gameObject.SetActive(true);
		}
		
		doAni = true;
		forground.invert = invert;
		forground.fillDirection = dir;
		forground.fillAmount = fullState ? 1 : 0;
		Action ac = gameObject.AddComponent<Action> ();
		ac.Run = true;
		ac.duration = duration;

		ac.step += (time)=> {
			// With fullState set, the fill empties: a step of 0.25 gives a fill of 0.75.
			float pro = fullState ? (1 - time) : time;
			forground.fillAmount = pro;
			if(thumb && useThumb) {
				thumb.ChangeValueRadio(pro, invert);
			}
		};

		ac.overCall += ()=> {
			doAni = false;
			if(autoHide) {
				forground.gameObject.SetActive(false);
				if(thumb && useThumb) {
					thumb.SetParticleState(false);
				}
			}
			if (endCall != null) {
				endCall();
			}
		};
	}
	
	public void stopAnimation ()
	{
		resetValue (false);
		forground.gameObject.SetActive(false);
		if(thumb && useThumb) {
			thumb.gameObject.SetActive(false);
		}
	}
}
