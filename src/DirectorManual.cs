/*
 * Directs the recorded dance. startDance stores the chosen order, stages the actors, music and
 * camera, and ends in the base class's TurnToPrincess timeline. dance plays one clip on both
 * actors, either as a single preview that returns to idle through DesignCall or as a step of the
 * sequence chained by PrincessCompleteDance. Particle toggles are logged with the schedule time
 * into roleXML, and saveData writes the recording, dress and a photo flag into a slot that cycles
 * through four indexes.
 */
using UnityEngine;
using System.Collections.Generic;

public class DirectorManual : DirectorBase {
	
	public ShaderEffect replace;

	protected override void Start(){
		
		base.Start();
		GameUtils.ASSERT (replace != null, "replace null");
	}

	#region Actors

	
	public override void dance (int index , bool reset = true){
		// An index at or past clipList.Count plays nothing.
		if(!GameUtils.ASSERT(index < clipList.Count , " out of list ,no animation")){
			return;
		}
		// With reset true, this is a preview: the rim effect is turned on and each actor calls
		// DesignCall when done. With reset false, only the princess's completion advances the
		// sequence.
		if (reset) {
			replace.RegulateRim(true);	
			princess.characterAnimation.PlayAnimation("Dance" , index , DesignCall);
			prince.characterAnimation.PlayAnimation("Dance" , index , DesignCall);
		} else {
			Debug.Log(princessDanceIndex + " " + clipList[index]);
			princess.characterAnimation.PlayAnimation ("Dance", index, PrincessCompleteDance);
			prince.characterAnimation.PlayAnimation ("Dance", index);
		}

	}

	public override void startDance(List<int> orderList , int video){

		roleXML.savedType.orderList = orderList;
		
		followCamera.DoAnimationTarget("TurnToPrince");

		TurnToNormal ();

		Common.StopSoundEffect ("BGM:002");
		
		// Two timers: at 0.5 s the actors are repositioned and materials replaced; at 1 s the
		// music and "DanceStart" camera animation start, after which the prince plays the -2 pose
		// and triggers TurnToPrincess on completion.
		Schedule.scheduleOnce (gameObject, delegate(float a) {
			
			// ready = top and play idle animation
			princess.SetPosition (getTarget ("PrincessOrigin"));
			prince.SetPosition (getTarget ("PrincePos"));
			
			replace.ReplaceAllMaterial ();
			replace.timeEffect = false;
			
		} , 0.5f);
		
		Schedule.scheduleOnce (gameObject, delegate(float a) {
			
			WJSound2D.PlayBackgroundMusic("Audio/"+SoundTemplate.Tem("BGM:003").Name);

			followCamera.DoAnimation ("DanceStart", delegate() {
				
				// Prince walk to princess
				prince.characterAnimation.PlayAnimation ("Dance", -2, TurnToPrincess);
				
			}, false);
			
		} , 1);
		
	}

	public override void playParticle (string name){

		base.playParticle(name);
		// Records the schedule time with the particle name, which needs the schedule created in
		// autoDance.
		roleXML.savedType.typeList.Add (
				new SavedType.InnerType(schedule.time ,name ));
	}

	public void saveData(){
		
		int index = GameProgressData.VideoIndex;
		string videoName = GameProgressData.VideoName+index;
		string dressName = GameProgressData.DressName + index;
		
		roleXML.SaveXML (videoName);
		princess.SaveDress (dressName);
		PlayerPrefs.SetInt(GameProgressData.PhotoData+index , 1);
		
		// Slots wrap after four: saving into slot 3 makes the next slot (3 + 1) % 4 = 0.
		index ++;
		index %= 4;
		
		GameProgressData.VideoIndex = index;
		
		Debug.Log("currentStored index : " + (index - 1) + "next will be" + index);

	}

	public float getAnimationDuration(int index)
	{
		if (!GameUtils.ASSERT (index < clipList.Count, "Out of list time 0"))
			return 0;

			// Duration is the clip length plus the character's transition time.
			return clipList [index].length + princess.characterAnimation.transtionTime;
	}

	// Firework
	public void DoFirework(){

		princess.target = getTarget ("PrincessWatch");
		prince.target = getTarget ("PrincessWatch");

		PlayCameraAni ("Black");
		
		Schedule.scheduleOnce (gameObject, delegate(float a) {
			
			princess.SetPosition (getTarget ("PrincessWatch"));
			prince.SetPosition (getTarget ("PrincessWatch"));
			prince.characterAnimation.PlayAnimation("Dance" , 10);
			princess.characterAnimation.PlayAnimation("Dance" , 10);
			
		} , 1.2f);

		Schedule.scheduleOnce (gameObject, delegate(float a) {
			
			switchCamera.Switch<AnimationCamera>(followCamera.gameObject , "FireworkCamera", ref followCamera);
			
			PlayCameraAni("Light");
			
			GameUtils.Instance.invokEvent("showNextButton");
		} , 1.5f);

	}

	protected override void PrincessCompleteDance(CustomAnimator ani){

		// princessDanceIndex still names the dance just finished. With 5 entries, 5 / 2 = 2, so
		// the capture happens after the third dance; with 1 entry it happens after the first. The
		// image file uses the same name saveData gives the XML.
		if (videoIndex == -1 && princessDanceIndex == roleXML.savedType.orderList.Count / 2) {
			int i = GameProgressData.VideoIndex;
			string file = GameProgressData.VideoName+i;
			
			Texture2D caputreTexture = WJUtils.CaptureScreen ( Camera.main);
			
			if(GameUtils.SaveTextureToPersistent(caputreTexture , file)){
				Debug.Log("Saved Successfully:" + Application.persistentDataPath);
			}
		}
		
		base.PrincessCompleteDance (ani);

	}

	#endregion 

	/// <summary>
	/// Ends a preview: rim effect off and this actor back to idle.
	/// </summary>
	private void DesignCall(CustomAnimator ani){
		replace.RegulateRim(false);	
		ani.animator.SetInteger("Dance" , -4);
		ani.animator.Play("DanceIdle");	
	}
}
