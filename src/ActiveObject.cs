/*
 * Turns named scene objects on or off by searching a registered list; only the first live object
 * whose name matches is changed, and an error is logged when none matches.
 */
using UnityEngine;

public class ActiveObject : PrefabSingleton<ActiveObject> {

	public RGameObjectList activeList = new RGameObjectList();

	void Start () {

	}

	public void ActiveGameObject(string objName){
		
		foreach (GameObject obj in activeList.List) {

			// Entries whose objects were destroyed are skipped.
			if(obj){
			
				if(objName == obj.name){
					obj.SetActive(true);
	
					return;
				}
			}
			
		}
		
		Debug.LogError("No Object"+objName);
	}

	public void DisActiveGameObject(string objName){
		
		foreach (GameObject obj in activeList.List) {
			if(obj){
				if(objName == obj.name){
					obj.SetActive(false);	
					return;
				}
			}
			
		}

		Debug.LogError("No Object"+objName);
	}
}
