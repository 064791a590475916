/*
 * Pairs a GameObject with a texture and a saved flag; the one-argument constructor makes a blank
 * Texture2D sized like the object's main texture.
 */
using UnityEngine;

[System.Serializable]
public class MakeUpElement {
	public GameObject target;
	public Texture2D  saveTexture;
	public bool isSaved;
	
	public MakeUpElement(GameObject oj,Texture2D texture){
		target 		= oj;
		saveTexture = texture;
		isSaved		= false;
	}

	public MakeUpElement(GameObject oj){
		target 		= oj;
		Texture mainTex = target.renderer.material.GetTexture("_MainTex");
		saveTexture = new Texture2D(mainTex.width, mainTex.height);
		isSaved		= false;
	}

}
