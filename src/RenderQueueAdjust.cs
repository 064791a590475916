/*
 * Sets the render queue of the shared materials on this object's renderer and on every descendant
 * to RenderQueue. In play mode it applies once and then disables itself, while in edit mode Update
 * keeps reapplying it.
 */
using UnityEngine;

[ExecuteInEditMode]
public class RenderQueueAdjust : MonoBehaviour {
    public bool IsMultiMat;
	public int RenderQueue = 3000;

	void Start()
	{
		Invoke("Update", 0);
	}

	void Update()
	{
		SetRenderQueue(gameObject);
		if(Application.isPlaying){
			enabled = false;
		}
	}

	protected void SetRenderQueue(GameObject go)
	{
        // Shared materials are changed, so every object using the same material gets the new queue
        // too.
        if(IsMultiMat){
            if(go.renderer != null && go.renderer.sharedMaterials != null){
                for(int i = 0, icnt = go.renderer.sharedMaterials.Length; i < icnt; ++i){
                    if(go.renderer.sharedMaterials[i] != null){
                        go.renderer.sharedMaterials[i].renderQueue = RenderQueue;
                    }
                }
            }
        }else{
    		if(go.renderer != null && go.renderer.sharedMaterial != null){
    			go.renderer.sharedMaterial.renderQueue = RenderQueue;
    		}
        }

		for(int i = 0; i < go.transform.childCount; ++i){
			SetRenderQueue(go.transform.GetChild(i).gameObject);
		}
	}
}
