/*
 * Shows a tip over and over. Time builds up while running, and each time it reaches flashTime the
 * object either flashes or has its skeleton made visible and animated for showTime seconds, with
 * the count paused meanwhile. The events "Reset" plus the target name and "Stop" plus the target
 * name restart the count or halt it.
 */
using UnityEngine;

public class Flash : MonoBehaviour {

	public enum FlashMode{
		Flash,
		Visible,
	}

	public FlashMode mode = FlashMode.Visible;
	public GameObject target;

	public float showTime = 2.0f;
	public float flashTime = 6;

	[Space(5)]
	public float currentTime = 0.0f;
	private float subTime = 0.0f;

	[Space(5)]
	public string playName = "animation";

	[Space(5)]
	public float fadeTime = 1;
	public float fadeDelay = 0.5f;

	private bool tipRun = true;
	private bool keepRun = true;
	
	private SkeletonAnimation entity;

	protected virtual void Start(){
		if (target == null) {
			target = gameObject;		
		}

		entity = target.GetComponent<SkeletonAnimation> ();

		if (mode == FlashMode.Visible) {
			if(entity != null){
				// In Visible mode the skeleton starts hidden at alpha 0.
				entity.skeleton.a = 0;
			}else{
				Debug.LogWarning("NO Entity");	
			}
		}

		//event
		GameUtils.Instance.addEvent ("Reset"+target.name , delegate() {
			currentTime = 0;	
		});

		GameUtils.Instance.addEvent ("Stop"+target.name , delegate {
			// Nothing in this class sets tipRun back, so a stop is final.
			tipRun = false;				
		});
	}
	
	// Update is called once per frame
	protected virtual void Update () {

		if (tipRun) {
			if (currentTime >= flashTime) {
				if(mode == FlashMode.Flash){
					// The flash is applied to this gameObject, not to target.
					GameUtils.Flash (gameObject, true, fadeTime, fadeDelay);
					keepRun = false;
					currentTime = 0;

					// An empty action serves as a showTime timer whose end resumes counting. With
					// flashTime 6 and showTime 2, shows start at 6 s and 14 s.
					Action action = Action.runAction (gameObject , delegate(float dt) {}, showTime);
					action.overCall += delegate() {
					
						keepRun = true;
					
					};
				}else if(mode == FlashMode.Visible){
					
					if(entity != null){
						entity.skeleton.a = 1;
						entity.state.SetAnimation(0 , playName , true);
					}

					keepRun = false;
					currentTime = 0;

					Action action = Action.runAction (gameObject , delegate(float dt) {}, showTime);
					action.overCall += delegate() {
						
						keepRun = true;
						
						if(entity != null){
							entity.skeleton.a  = 0;
						}
					};
					
				}
			} 
				

			if (keepRun) {
				currentTime += Time.deltaTime;
			}
			
		}
	}
}
