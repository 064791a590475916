/*
 * Flies a rocket along a curved path to a point, then bursts it. Shoot sets the target, optional
 * random speed, angle and bend side, and attaches trail effects. Start reads targetPosition for
 * the full distance, so Shoot must run before it. The toShoot coroutine aims at the target each
 * frame, tilts the heading by an angle that shrinks with the remaining distance, and moves until
 * within 0.1 units. FlyOver then spawns the burst, fades the trails, and hides or destroys the
 * rocket when the first trail ends.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class ParabolaMove : MonoBehaviour {
	
	public GameObject particleBoom;
	[Header("Particle")]
	public List<GameObject> particleFly = new List<GameObject>();
	public bool autoDestroy = false;
	private List<GameObject> trails = new List<GameObject>();
	private Vector3 targetPosition = Vector3.zero;
	private float distanceToTarget;
	private bool isRunning;
	private bool inverse = false;
	public float fadeTime = 1;

	[Header("Controller")]
	public bool randomSpeed = true;
	[SingleLine]
	public RangeOfIntegers rangeSpeed = new RangeOfIntegers(); 
	public bool randomAngle = true;
	[SingleLine]
	public RangeOfIntegers rangeAngle = new RangeOfIntegers(); 

	[Range(0.1f,10f)]
	public float moveSpeed = 10f;
	[Range(5f,80f)]
	public float beginShootAngle = 5f;
	public bool randomInverse = true;
	public bool playSound = true;

	// Use this for initialization
	void Start () {

		distanceToTarget = Vector3.Distance(transform.position , targetPosition);

		StartCoroutine("toShoot");
	}

	IEnumerator toShoot(){

		while (isRunning) {
			
			transform.LookAt(targetPosition , Vector3.up);

			// With beginShootAngle 30, the tilt is 30° at the start and 15° halfway. Min caps it
			// at the full angle if the rocket drifts farther than its start distance.
			float angle = Mathf.Min(1f ,  Vector3.Distance(transform.position , targetPosition) / distanceToTarget) * beginShootAngle;

			if(!inverse)transform.rotation = transform.rotation * Quaternion.Euler(Mathf.Clamp(-angle , -beginShootAngle , beginShootAngle) , 0 ,0 );
			else transform.rotation = transform.rotation * Quaternion.Euler(Mathf.Clamp(angle , -beginShootAngle , beginShootAngle) , 0 ,0 );

			// fire boost
			float currentDist = Vector3.Distance (transform.position , targetPosition);
			// The step is capped at the remaining distance so the rocket cannot pass the target.
			transform.Translate (Vector3.forward * Mathf.Min (moveSpeed * Time.deltaTime, currentDist));

			if(currentDist <= 0.1f){
				isRunning = false;
				FlyOver();
			}

			yield return null;
		}
	}

	public void Shoot(Vector3 position){

		if(randomSpeed){
			moveSpeed = GameUtils.RandomInt(rangeSpeed.Minimum , rangeSpeed.Maximum );
		}

		if(randomAngle){
			beginShootAngle = GameUtils.RandomInt( rangeAngle.Minimum, rangeAngle.Maximum);
		}
		
		isRunning = true;
		targetPosition = position;

		if(randomInverse){
			// The result flips the sign of the tilt, bending the arc to the other side.
			inverse = GameUtils.Hit();
		}
		
		for (int i =0 ;i < particleFly.Count ; i ++){
			trails.Add( NGUITools.AddChild(gameObject , particleFly[i]));
		}

		if (playSound) {
			Common.PlaySoundEffect("P003:005");		
		}

	}

	// flyover 
	void FlyOver(){
		if (particleBoom != null) {
			// The field is overwritten with the spawned instance, which is placed under the
			// rocket's parent at the target.
			particleBoom = NGUITools.AddChild (gameObject.transform.parent.gameObject, particleBoom);
			particleBoom.transform.position = targetPosition;
		
			if( playSound ){
				Common.PlaySoundEffect("P003:006");
			}
		}

		// bye bye
		ParticleControlFade particle = null;
		AutoDestructParticleSystem auto = null;
		foreach (GameObject e in trails) {
			if(e != null){
				if( (particle = e.GetComponent<ParticleControlFade>()) != null){
					particle.fadeoutTime = fadeTime;
					particle.FadeOut();
				}
			}
		}

		// Only the first trail's AutoDestructParticleSystem ends the rocket. With autoDestroy
		// false it is deactivated instead of destroyed.
		if (trails.Count > 0 && trails[0] != null) {
			if( (auto = trails[0].GetComponent<AutoDestructParticleSystem>()) != null){
				auto.DestroyCall += delegate() {
					if(autoDestroy){
						Destroy(gameObject);
					}else{
						gameObject.SetActive(false);
					}
				};
			}
		}
	
	}
}
