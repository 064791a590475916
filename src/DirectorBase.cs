/*
 * Runs a scripted dance for two characters and the cameras around them. Start checks the scene
 * references, then after 0.3 s collects particle systems from the princess's hierarchy into
 * particleList. autoDance places both actors, switches camera and calls the subclass's dance for
 * the first entry of the saved order list. Each finished princess dance reaches
 * PrincessCompleteDance, which steps princessDanceIndex through the list and, once it runs out,
 * plays the ending and raises "DanceEnd". TurnToPrincess and WalkDance form a timed chain of
 * scheduled callbacks that ends by raising "autoDance".
 */
using UnityEngine;
using System.Collections.Generic;

public class DirectorBase : MonoBehaviour {

	public UserControlAI prince;
	public UserControlAI princess;
	public AnimationCamera followCamera;
	public SwitchGameObject switchCamera;
	public RoleXML roleXML;
	public List<AnimationClip> clipList = new List<AnimationClip>();
	public List<Transform> infoList = new List<Transform>();
	[SerializeField]
	protected List<ParticleSystem> particleList = new List<ParticleSystem>();
	/// <summary>
	/// Position in roleXML.savedType.orderList of the dance now playing; only PrincessCompleteDance
	/// advances it.
	/// </summary>
	protected int princessDanceIndex;
	protected Schedule schedule;
	/// <summary>
	/// DirectorManual captures its mid-dance screenshot only while this equals -1.
	/// </summary>
	protected float videoIndex = -1;

	protected virtual void Awake(){

	}

	protected virtual void Start(){

		GameUtils.ASSERT (prince != null, "prince null");
		GameUtils.ASSERT (princess != null, "princess null");
		GameUtils.ASSERT (followCamera != null, "followCamera null");
		GameUtils.ASSERT (switchCamera != null, "switchCamera null");
		GameUtils.ASSERT (infoList.Count != 0, "targetList null");
		GameUtils.ASSERT (clipList.Count != 0, "clipList null");

		// find other particle

		Schedule.scheduleOnce (gameObject,delegate(float a){

			GameObject child = null;
				
			// For i from 1 to 9, skipping 5, this yields show001 to show004 and show006 to
			// show009. show010 is looked up separately because "show00" + 10 would give
			// "show0010".
			for(int i = 1 ; i < 10 ; i ++){
				if(i != 5){
					
					string name = "show00" + i;
					
					child = WJUtils.FindGameObjectByNameInAllChildren(princess.role , name);
					
					if(child){
						particleList.Add(child.particleSystem);
					}
				}
			}
			
			child = WJUtils.FindGameObjectByNameInAllChildren(princess.role , "show010");

			if(child){
				particleList.Add(child.particleSystem);
			}

			// hairband 
			child = WJUtils.FindGameObjectByNameInAllChildren(princess.role , "Epos5_L");
			// The second search starts from the side node found above, so it picks the show005
			// under Epos5_L here and under Epos5_R below. Both copies land in particleList under
			// the same name.
			child = WJUtils.FindGameObjectByNameInAllChildren(child , "show005");
			
			if(child){
				particleList.Add(child.particleSystem);
			}
			
			child = WJUtils.FindGameObjectByNameInAllChildren(princess.role , "Epos5_R");
			child = WJUtils.FindGameObjectByNameInAllChildren(child , "show005");

			if(child){
				particleList.Add(child.particleSystem);
			}
		},0.3f);
	}

	// auto dance !!
	public virtual void autoDance(){
		
		GameUtils.LogList (roleXML.savedType.orderList , "current order : ");

		// A new Schedule component is added on every call. DirectorManual.playParticle stamps
		// entries with schedule.time, so it needs this to have run first.
		schedule = gameObject.AddComponent<Schedule> ();

		// With an empty order list nothing is positioned or played, and "DanceEnd" is raised at
		// once.
		if (roleXML.savedType.orderList.Count > 0) {
		
			prince.SetPosition (getTarget ("DancePos"));
			princess.SetPosition (getTarget ("DancePos"));
			RandomAnimation ();
			schedule.Run = true;
			// Passing reset as false makes the subclass attach PrincessCompleteDance, which drives
			// the rest of the list.
			dance (roleXML.savedType.orderList [princessDanceIndex], false);


		} 
		else {
			Debug.LogWarning("orderList is zero");
			GameUtils.Instance.invokEvent("DanceEnd");
		}
	}

	public virtual void startDance(List<int> orderList , int video){}

	public virtual void dance(int index , bool reset = true){}

	/// <summary>
	/// Toggles every particle system with this name according to its CustomMark.open flag, so both
	/// show005 copies switch together. Each listed system needs a CustomMark component.
	/// </summary>
	public virtual void playParticle(string name){

		bool found = false;
		foreach (ParticleSystem particle in particleList) {
			if(particle.name == name){
				found = true;
				CustomMark mark = particle.GetComponent<CustomMark>();
				if(!mark.open){
					Debug.Log("play "+name);
					particle.Play();
					mark.open = true;
				}else{
					Debug.Log("stop "+name);
					particle.Stop();
					mark.open = false;
				}
			}
		}

		if (!found) {
			Debug.LogError("Not Found Particle " + name);
			return;
		}
	}

	public void PlayCameraAni(string name){
		// Only these two names set the overlay to Multiply; other names leave the blend mode as it
		// was.
		if (name == "CameraFlash" || name == "Black") {
			if(followCamera.GetComponentInChildren<ScreenOverlay> ()){
				followCamera.GetComponentInChildren<ScreenOverlay> ().blendMode = ScreenOverlay.OverlayBlendMode.Multiply;
			}	
		}
		Animator[] ani = null;
		// The search includes followCamera's own object. When more than one Animator is found, the
		// second one gets the clip; otherwise the first one does.
		if ((ani = followCamera.GetComponentsInChildren<Animator> ()) != null) {
			if (ani.Length > 1) {
				ani [1].Play (name);
			}else{
				ani[0].Play(name);
			}
		}
	}

	/// <summary>
	/// Returns the first infoList transform with this name, or null after logging an error.
	/// </summary>
	protected Transform getTarget(string name){
		foreach (Transform target in infoList) {
			if(target.name == name){
				return target;
			}
		}
		Debug.LogError ("No Target");
		return null;
	}

	#region Actors

	/// <summary>
	/// Nested delays add up from when each outer callback fires. At 0.5 s the camera turns to
	/// PrincessCamera. At 3.5 s the princess walks toward PrincessPosFront. At 6.5 s the view fades
	/// with Black2. At 7 s it switches to WatchCamera, the princess is moved to PrincessPosFront2
	/// and sent to PrincessPos, and WalkDance is hooked to her walk callback.
	/// </summary>
	protected void TurnToPrincess(CustomAnimator ani){

		Schedule.scheduleOnce (gameObject, delegate(float a) {

			// prince turn to princess
			
			Schedule.scheduleOnce(gameObject,delegate(float d) {
				
				followCamera.SmoothFactor = 4;
				//princess  move to her dance position
				princess.target = getTarget("PrincessPosFront");
				
				Schedule.scheduleOnce(gameObject,delegate(float c) {
					
					PlayCameraAni("Black2");
					
					Schedule.scheduleOnce(gameObject,delegate(float b) {
						
						// followCamera is passed by ref, so Switch can replace it; later
						// PlayCameraAni calls act on whatever it then holds.
						switchCamera.Switch<AnimationCamera>(followCamera.gameObject , "WatchCamera", ref followCamera);
						
						PlayCameraAni("Light");
						princess.SetPosition(getTarget("PrincessPosFront2"));
                        princess.target = getTarget("PrincessPos");

                        // WalkDance removes itself from walkCall, so it runs once per
                        // subscription.
                        princess.walkCall += new ED_Void(WalkDance);
                        
                    },0.5f);
                    
                }, 3f);
                
            },3f);
            
			followCamera.DoAnimationTarget ("TurnToPrincess");
			switchCamera.Switch<AnimationCamera>(followCamera.gameObject , "PrincessCamera", ref followCamera);
			PlayCameraAni("Light");
			
		} , 0.5f);

	}

	/// <summary>
	/// Plays the switcher camera's "Dance" animation for the current order entry.
	/// </summary>
	protected void RandomAnimation(){
		PlayCameraAni("Black3");

		switchCamera.Switch<AnimationCamera> (followCamera.gameObject, "CameraSwitcher", ref followCamera);
		PlayCameraAni ("CameraFlash2");
		
		PlayCameraAnimation (roleXML.savedType.orderList [princessDanceIndex]);

	}

	protected void StopParticle(){
		foreach (ParticleSystem particle in particleList) {
			CustomMark mark = particle.GetComponent<CustomMark>();
			mark.open = false;
			particle.Stop();
		}
	}

	/// <summary>
	/// Returns null when followCamera has no CustomAnimator, and PlayCameraAnimation then does
	/// nothing.
	/// </summary>
	protected CustomAnimator GetCameraCtrl(){

		CustomAnimator ani = null;

		if ((ani = followCamera.GetComponent<CustomAnimator> ()) != null) {
			return ani;
		}

		return null;
	}

	protected CustomAnimator PlayCameraAnimation(int index){

		CustomAnimator ani = GetCameraCtrl ();
		
		if (ani != null) {
			ani.PlayAnimation ("Dance", index);
		} 

		return ani;
	}

	/// <summary>
	/// Example with orderList [3,0,5]: autoDance plays 3, then successive completions advance the
	/// index to 1 (plays 0) and 2 (plays 5). At index 3 the list is exhausted, so both actors go
	/// idle, the camera's Animator is disabled, and "DanceOver" runs. That is followed by stopping
	/// particles, both actors playing the -3 pose, a sound, and 2.5 s later "DanceEnd" with the
	/// schedule stopped.
	/// </summary>
	protected virtual void PrincessCompleteDance(CustomAnimator ani){

		princessDanceIndex ++;

		if (princessDanceIndex < roleXML.savedType.orderList.Count) {
			dance (roleXML.savedType.orderList [princessDanceIndex], false);
			PlayCameraAnimation(roleXML.savedType.orderList [princessDanceIndex]);
		
		} else {

			Reset();
			
			followCamera.GetComponent<Animator>().enabled = false;
			
			followCamera.DoAnimation("DanceOver" , delegate() {
				
				StopParticle();
				
				prince.characterAnimation.PlayAnimation("Dance" , -3);
				
				princess.characterAnimation.PlayAnimation("Dance" , -3 , delegate(CustomAnimator a) {
					Reset();
				});

				Common.PlaySoundEffect("P004:007");
		
				Schedule.scheduleOnce(gameObject,delegate(float a) {

					GameUtils.Instance.invokEvent("DanceEnd");
					// Stopping the schedule freezes the time used for particle timestamps.
					schedule.Run = false;
				
				},2.5f);
	
			} , false);
		}
	}

	/// <summary>
	/// Plays the walk-in poses (-2 for the princess, 11 for the prince), then raises "autoDance"
	/// 3.5 s later.
	/// </summary>
	protected void WalkDance(){

		princess.walkCall -= WalkDance;
		princess.characterAnimation.PlayAnimation ("Dance", -2);
		prince.characterAnimation.PlayAnimation ("Dance", 11);
		Common.PlaySoundEffect("P003:002");
		Schedule.scheduleOnce (gameObject, delegate(float a) {
						GameUtils.Instance.invokEvent ("autoDance");
				} , 3.5f);
	}

	protected void StartDance(){

		GameUtils.Instance.invokEvent ("autoDance");
	}

	/// <summary>
	/// Sets the Dance parameter to -4 and jumps both animators straight to DanceIdle instead of
	/// waiting for a transition.
	/// </summary>
	protected void Reset(){

		princess.characterAnimation.animator.SetInteger("Dance" , -4);
		princess.characterAnimation.animator.Play("DanceIdle");	
		
		prince.characterAnimation.animator.SetInteger("Dance" , -4);
		prince.characterAnimation.animator.Play("DanceIdle");	
	}

	protected void TurnToNormal(){
		prince.characterAnimation.PlayAnimation("Dance" , -1);
		princess.characterAnimation.PlayAnimation("Dance" , -1);
	}

	#endregion 
}
