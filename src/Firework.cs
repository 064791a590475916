/*
 * Launches firework rockets from a pool. A repeating schedule fires one every autoShootTime
 * seconds at a random point inside a box marked by randomPosition. A touch on this object fires
 * one at the hit point, limited by manualShootTime. Each rocket is spawned from "FireworkPool",
 * placed at shootPosition, and given a burst effect chosen so as not to repeat.
 */
using UnityEngine;
using System.Collections.Generic;

public class Firework : MonoBehaviour {

	[Header("Reference")]
	public Transform shootPosition;
	public List<Transform> randomPosition;
	public List<GameObject> boomParticle;
	public GameObject refParticle;
	public GameObject clickParticle;

	[Header("Controller")]
	public float manualShootTime = 0.5f;
	public float autoShootTime = 10f;

	private HashSet<int> randomHashSet = new HashSet<int>();

	void Start () {

		GameUtils.ASSERT (shootPosition != null, "shootPosition null");
		GameUtils.ASSERT (refParticle != null, "refParticle null");
		GameUtils.ASSERT (randomPosition.Count > 0,	"randomPosition null");
		GameUtils.ASSERT (boomParticle.Count > 0,	"boomParticle null");
		GameUtils.ASSERT (clickParticle != null,	"clickParticle null");

		// do shoot

		DragObject sender = GetComponent<DragObject>();
		sender.OnTouchEnd += OnTouchAreaEnd;
		sender.CanDragMove = false;
		sender.NoTouchEffect = true;
		
		// random shooting
		Schedule sequence = Schedule.schedule (gameObject, delegate(float a){
			ParabolaMove para = CreateParaMove(true);
			Vector3 randomPos = GetRandomPosition();
			para.Shoot(randomPos);
		});

		sequence.interval = autoShootTime;

		// Shows the tip object; the first valid touch raises "StopFireTip".
		ActiveObject.Instance.ActiveGameObject ("FireTip");
		
	}

	private ParabolaMove CreateParaMove(bool playSound){
		
		GameObject boom = GameUtils.RandomListNotRepeat ( this.boomParticle,randomHashSet);
		GameObject rocket = PathologicalGames.PoolManager.Pools ["FireworkPool"].Spawn ( "ParamoveEntity").gameObject;

		// init
		
		rocket.transform.position = shootPosition.position;
		rocket.transform.rotation = shootPosition.rotation;
		ParabolaMove move = rocket.GetComponent<ParabolaMove> ();
		
		if(move){
			move.particleBoom = boom;
			move.playSound = playSound;
		}else{
			Debug.LogWarning("Losing Parabola");	
		}
			
		return move;
	}

	private Vector3 GetRandomPosition(){
		// Needs at least four markers: x spans markers 0 to 1, y spans 2 to 0, and z spans 2 to 3,
		// in local coordinates truncated to int. For example, x values -3.7 and 4.2 give a range
		// of -3 to 4. The point is then converted to world space.
		float x = GameUtils.RandomInt ((int)randomPosition[0].localPosition.x, (int)randomPosition[1].localPosition.x);
		float y = GameUtils.RandomInt ((int)randomPosition[2].localPosition.y, (int)randomPosition[0].localPosition.y );
		float z = GameUtils.RandomInt ((int)randomPosition[2].localPosition.z, (int)randomPosition[3].localPosition.z );

		Vector3 vec = new Vector3(x , y , z);

		return transform.TransformPoint(vec);
	}

	private bool OnTouchAreaEnd(DragObject sender){

		RaycastHit hit;

		// Touch shots are rate-limited under the "shoot" key and made silent; scheduled shots play
		// sound.
		if (WJUtils.CanClick ("shoot",manualShootTime) && GameUtils.raycastHit(name , false ,out hit)) {
			
			ParabolaMove move = CreateParaMove(false);
			move.Shoot(hit.point);
			
			GameObject clickEffect = NGUITools.AddChild(gameObject , clickParticle);
			clickEffect.transform.position = hit.point;

			GameUtils.Instance.invokEvent("StopFireTip");
		}
		
		return false;
	}
}
