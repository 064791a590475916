using UnityEngine;
using UnityEngine.UI;
using Holoville.HOTween;

public class UGUIMask: MonoBehaviour{


	public PopupBoxBase pop;
	public GraphicRaycaster system;
	// Use this for initialization
	void Start()
	{
		if(!pop)
			Debug.LogError("NO POP");
		if(!system)
			Debug.LogError("NO System");
	}

	// Update is called once per frame
	void Update()
	{
		// Raycasting follows the popup's canClick each frame, so clicks on this canvas are blocked
		// whenever the popup refuses them.
		system.enabled = pop.canClick;
	
	}



}
