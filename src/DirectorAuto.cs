/*
 * Plays a dance automatically on top of DirectorBase. startDance loads the XML timeline and dress
 * for the chosen video, places both characters and starts the opening camera animation. autoDance
 * hooks the schedule's step callback so that each timeline entry matching the current time fires
 * its particle effect. pauseDance freezes or resumes the characters, the camera animations and the
 * particles together.
 */
using System;
using UnityEngine;
using System.Collections.Generic;


public class DirectorAuto : DirectorBase
{
		protected override void Start()
		{
				base.Start ();

		}

		public override void autoDance()
		{
				base.autoDance();

				// Every step scans the whole type list. The danced flag makes each entry fire only
				// once, even if several steps compare equal to its time under floatEquals.
				schedule.step += (float time)=>
				{
						foreach(var t in roleXML.savedType.typeList)
						{
								if(GameUtils.floatEquals(t.time, time) && !t.danced)
								{
										t.danced = true;
										Debug.Log("auto mode" + t.location + " " + time);
										playParticle(t.location);
								}
						}

				};
				PrefabSingleton<GameUtils>.Instance.invokEvent ("ShowPause");
		}

		public override void dance(int index, bool reset = true){
				Debug.Log (princessDanceIndex + " " + clipList [index]);
			// Both characters play the Dance clip at the same index, but only the princess's
			// completion is reported, through PrincessCompleteDance.
			princess.characterAnimation.PlayAnimation("Dance", index, PrincessCompleteDance);
			prince.characterAnimation.PlayAnimation("Dance", index,null);
		}

		public override void startDance(List<int> orderList, int video)
		{
				videoIndex = video;
				string videoName = GameProgressData.VideoName + this.videoIndex;
				string dressName = GameProgressData.DressName + this.videoIndex;
				//xml init
				if(roleXML.LoadXML(videoName) == null)
				{
						Debug.LogError("No XML files");
				}
				else
				{//princess load dress
						princess.LoadDress(dressName);
				}

				WJSound2D.PlayBackgroundMusic("Audio/" + SoundTemplate.Tem("BGM:003").Name);
				TurnToNormal ();

				princess.SetPosition(getTarget ("PrincessOrigin"));
				prince.SetPosition(getTarget ("PrincePos"));
				
		//出现第一个动作
				followCamera.DoAnimation("DanceStart", ()=>{
						// Runs only after the DanceStart camera animation completes, so the
						// prince's opening clip follows the camera move and then hands off to
						// TurnToPrincess.
						prince.characterAnimation.PlayAnimation("Dance", -2, TurnToPrincess);
				}, false);
		}

		public void pauseDance(bool pause)
		{
			// The schedule may be absent, so the Unity object check guards it before pausing.
			if(schedule)
			schedule.pause = pause;
				if(pause)
				{
						princess.characterAnimation.PauseAnimation();
						prince.characterAnimation.PauseAnimation();
						Action.pauseAllAction(followCamera.gameObject);
						var cameraAnim = GetCameraCtrl();
						if(cameraAnim)
						{
								cameraAnim.PauseAnimation();		
						}

			foreach(var t in particleList)
			{
						t.Pause();
			}

				}
				else
				{
						princess.characterAnimation.ResumeAnimation();
						prince.characterAnimation.ResumeAnimation();
						var cameraAnim = GetCameraCtrl();
						if(cameraAnim)
						{
								cameraAnim.ResumeAnimation();		
						}
						Action.resumeAllAction(followCamera.gameObject);
			foreach(var t in particleList)
			{
				// On resume every particle is stopped. Only those whose CustomMark is open are
				// played again, and a particle without CustomMark stays stopped and logs a
				// warning.
				t.Stop();
				var mark = t.GetComponent<CustomMark>();
								if(mark && mark.open)
								{
									t.Play();
								}
				if(!mark)
				{
							Debug.LogWarning("Do You Forget Add CustomMark?");
					}
			}
				}
		}
}
