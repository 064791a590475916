/*
 * Lets an Animation-driven object trigger side effects by name. Its AER_ methods play or stop
 * clips, particle prefabs and sounds on BehaviourTarget, which Awake defaults to this object. They
 * can also move FollowTarget under a node found by name below BehaviourTarget and later put it
 * back. AER_ChangeFollowTargetParent and AER_RestoreFollowTargetParent share
 * FollowTargetOriginParent and must run as a pair, in that order. AER_Finish, AER_Action and
 * AER_StopEffect raise static events, so one subscription hears every receiver in the scene.
 */
using UnityEngine;
using Holoville.HOTween;

[RequireComponent(typeof(Animation))]
[ExecuteInEditMode]
public class AniEventReceiver : MonoBehaviour
{
    //--------------------------------------------------------------
    public static event ED_Void OnFinish;
    public static event ED_Void_S OnAction;
    //--------------------------------------------------------------
    public GameObject BehaviourTarget;
    public GameObject FollowTarget;
    //--------------------------------------------------------------
    protected Transform FollowTargetOriginParent;
    public static event ED_Void_Go OnEffectStop;

    //--------------------------------------------------------------
    public static AniEventReceiver[] Query(string rootName)
    {
        return GameObject.Find(rootName).GetComponentsInChildren<AniEventReceiver>();
    }
    //--------------------------------------------------------------
    public static void Replay(string rootName)
    {
        // Stop before Play makes every Animation under the root start its default clip over from
        // the beginning, even one already playing.
        Animation[] anis = GameObject.Find(rootName).GetComponentsInChildren<Animation>();

        for(int i = 0; i < anis.Length; i ++)
        {
            anis[i].Stop();
            anis[i].Play();
        }
        
    }
    //--------------------------------------------------------------
    void Awake()
    {
        // Only fills an empty slot, so a target assigned in the inspector is kept.
        if (BehaviourTarget == null)
        {
            BehaviourTarget = gameObject;
        }
    }

	//--------------------------------------------------------------
	public void AER_PlayAnimation( string animationName )
	{
		if( BehaviourTarget != null && BehaviourTarget.animation != null )
		{
            
			BehaviourTarget.animation.CrossFade( animationName ,0.1f );
			BehaviourTarget.animation.wrapMode = WrapMode.Loop;
		}
	}
	//--------------------------------------------------------------
	public void AER_StopAnimation()
	{
		if( BehaviourTarget != null && BehaviourTarget.animation != null )
		{

			BehaviourTarget.animation.Stop();
		}
	}
	//--------------------------------------------------------------
	public void AER_PlayEffect( string name )
	{
        if (BehaviourTarget != null)
        {
            GameObject go = WJUtils.InstantiatePrefab("Particles/AnimationEffects/" + name, BehaviourTarget, true);
     
            if (go == null)
            {
                Debug.LogError("AnimationEffects目录里面没[" + name + "]粒子效果，请找小林!");
            }
            else
            {
		        // Plays every ParticleSystem under BehaviourTarget, not only the new prefab's, and
		        // resets its start colour to opaque white, which undoes the zero alpha that
		        // AER_StopEffect gave to earlier systems still waiting to be destroyed.
		        ParticleSystem[] sys = BehaviourTarget.GetComponentsInChildren<ParticleSystem>();
                for (var i = 0; i < sys.Length; i++)
                {
                    sys[i].startColor = Color.white;
                    sys[i].Play(true);
                }

                if (sys.Length == 0)
                {
                    Debug.LogError("粒子效果必须是一个ParticlesSystem，请找小林!");
                }
            }
        }
	}
	//--------------------------------------------------------------
	public void AER_ChangeFollowTargetParent( string parentName )
	{
		GameObject targetParent = WJUtils.FindGameObjectByNameInAllChildren( BehaviourTarget , parentName );
		if( targetParent != null && FollowTarget != null )
		{
			Animation a = FollowTarget.animation;
			// Disables the default clip's state so it stops driving FollowTarget's transform while
			// that object rides on the new parent.
			a[a.clip.name].enabled = false;
			FollowTargetOriginParent = FollowTarget.transform.parent;
			FollowTarget.transform.parent = targetParent.transform;
		}
		else
		{
			if( targetParent == null )
			{
				Debug.LogError( "BehaviourTarget 下没有找到 " + parentName + "结点" );
			}
			if( FollowTarget == null )
			{
				Debug.LogError( "FollowTarget 为空" );
			}
		}
	}
	//--------------------------------------------------------------
	public void AER_RestoreFollowTargetParent( float timeInfo )
	{
		if( FollowTarget != null && FollowTargetOriginParent != null )
		{
			FollowTarget.transform.parent = FollowTargetOriginParent;
			// Clearing it makes a second restore without a change log the error below instead of
			// reparenting again.
			FollowTargetOriginParent = null;		
			Animation a = FollowTarget.animation;
			// Splits timeInfo into whole and fractional parts and scales only the fraction; for
			// timeInfo 2.3, frame is 2, the fraction 0.3 becomes about 0.5, and the clip resumes
			// at time 2.5.
			float frame = Mathf.FloorToInt( timeInfo );
			float secondPart = timeInfo - frame;
			secondPart *= 1.6666666f;
			a[a.clip.name].time = frame + secondPart;
			a[a.clip.name].enabled = true;
		}
		else
		{
			Debug.LogError( "FollowTarget 或者 FollowTargetOriginParent 为空" );
		}
	}
    //--------------------------------------------------------------
    public void AER_StopEffect()
    {
        ParticleSystem[] sys = BehaviourTarget.GetComponentsInChildren<ParticleSystem>();
        for (var i = 0; i < sys.Length;i++ )
        {
            // Zero alpha only affects particles emitted from now on; particles already alive keep
            // their colour until they expire.
            sys[i].startColor = new Color(1.0f, 1.0f, 1.0f, 0.0f);

            // Each call adds another WJAutoDestroy with Delay 5 to every system found, including
            // ones an earlier stop already marked.
            var ad = sys[i].gameObject.AddComponent<WJAutoDestroy>();
            ad.Delay = 5.0f;
        }

        // Handlers get BehaviourTarget, since the static event carries no sender.
        if (OnEffectStop != null)
        {
            OnEffectStop(BehaviourTarget);
        }
    }

	//--------------------------------------------------------------
	public void AER_PlaySound( string soundKey )
	{
		Common.PlaySoundEffect( soundKey );
	}
	//--------------------------------------------------------------
	public void AER_StopSound( string soundKey )
	{
		Common.StopSoundEffect( soundKey );
	}
    //--------------------------------------------------------------
    public void AER_Finish()
    {
        if (OnFinish != null)
        {
            OnFinish();
        }
    }
    //--------------------------------------------------------------
    // 动画里参数类型
    public void AER_Action(string param)
    {
        if (OnAction != null)
        {
            OnAction(param);
        }
    }
    //--------------------------------------------------------------
}
