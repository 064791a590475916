/*
 * Loads a particle prefab from Resources and spawns it either at a world position or as a child of
 * a given object. It makes sure the spawned object carries this component and returns its
 * ParticleSystem. Once enabled, the component checks every half second and destroys its object
 * when the system is no longer alive, is stopped or is not playing. It calls DestroyCall first
 * when that is set.
 */
using UnityEngine;
using System.Collections;

[RequireComponent (typeof(ParticleSystem))]
public class AutoDestructParticleSystem : MonoBehaviour
{
	public ED_Void DestroyCall;
	public static ParticleSystem Generate(string particlepath, Vector3 positionInWorld)
	{
		GameObject go = Instantiate(Resources.Load(particlepath)) as GameObject;
		go.transform.localScale = Vector3.one;
		go.transform.localRotation = Quaternion.identity;
		go.transform.position = positionInWorld;

		AutoDestructParticleSystem script = go.GetComponent<AutoDestructParticleSystem>();
		if (script == null)
		{
			script = go.AddComponent<AutoDestructParticleSystem>();
		}
		return go.GetComponent<ParticleSystem>();
	}
	
	/// <summary>
	/// When justoneInGameobject is true, every existing child of parent is detached, not only
	/// earlier effects, so the new object becomes its only child; only the new root object gets the
	/// parent's layer.
	/// </summary>
	public static ParticleSystem Generate(GameObject parent, string particlepath,  bool justoneInGameobject = true)
	{
		if (justoneInGameobject)
		{
			parent.transform.DetachChildren();
		}
		GameObject go = Instantiate(Resources.Load(particlepath)) as GameObject;
		go.transform.parent = parent.transform;
		go.transform.localScale = Vector3.one;
		go.transform.localRotation = Quaternion.identity;
		go.transform.localPosition = Vector3.zero;
		go.layer = parent.layer;
		
		AutoDestructParticleSystem script = go.GetComponent<AutoDestructParticleSystem>();
		if (script == null)
		{
			script = go.AddComponent<AutoDestructParticleSystem>();
		}
		
		return go.GetComponent<ParticleSystem>();
	}

	void OnEnable()
	{
		StartCoroutine("CheckIfAlive");
	}
	
	IEnumerator CheckIfAlive ()
	{
		while(true) {
			yield return new WaitForSeconds(0.5f);
			// DestroyCall runs before Destroy. The loop keeps going after Destroy until Unity
			// removes the object and its coroutine at the end of the frame.
			if(!particleSystem.IsAlive(true) || particleSystem.isStopped || !particleSystem.isPlaying ) {
				if(DestroyCall != null)
					DestroyCall();
				Destroy(gameObject);
			}
		}
	}
}
