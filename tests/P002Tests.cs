using System;
using UnityEngine;
using Xunit;

namespace Tests
{
	public class P002Tests
	{
		static void P(string s) { EngineHost.Print("### " + s); }
		[Fact]
		public void Scratch()
		{
			var game = new TestGame();
			game.Run("wait 3.5", "tap Skip", "wait 3", "tap 1001_Root", "wait 9", "wait 2", "tap BrowPage/ScrollItem#2/Icon", "wait 1", "tap NextSceneBtn", "wait 4");
			game.Run("wait 2", "drag 1001 100 0", "tap BackGround", "wait 1", "tap MagicCameraBtn", "wait 2", "tap ItemPage/ScrollItem#2/Icon", "wait 4", "tap ActionCameraBtn", "wait 4", "tap ButtonClose", "tap ReturnNormalCameraBtn", "wait 2");
			P("rot " + GameObject.Find("Art/Role/1001").transform.localRotation.eulerAngles);
			var role = GameObject.Find("Art/Role/1001");
			P("role " + (role != null) + " shadow " + role.transform.Find("shadow").localScale);
			game.Run("tap Dress", "wait 1", "tap DressPage/ScrollItem#2/Icon", "wait 1");
			P("dress_02 " + WJUtils.FindGameObjectByNameInAllChildren(role, "dress_02").activeSelf + " dress_01 " + WJUtils.FindGameObjectByNameInAllChildren(role, "dress_01").activeSelf + " shadow " + role.transform.Find("shadow").localScale + " pref " + PlayerPrefs.GetString("[Role1001_DressDress]") + " file " + game.Pref("[Role1001_DressDress]") + " next " + (GameObject.Find("NextSceneBtn") != null));
			game.Run("tap Crown", "wait 1.5");
			P("cam " + GameObject.Find("Art/Camera").transform.position + " c1 " + GameObject.Find("Art/Camera_01").transform.position);
			game.Run("tap CrownPage/ScrollItem#1/Icon", "wait 1", "tap Hair", "wait 1", "tap HairPage/ScrollItem#2/Icon", "wait 1");
			var hair = WJUtils.FindGameObjectByNameInAllChildren(role, "location_hair").transform;
			P("hair children " + hair.childCount + " " + hair.GetChild(0).name + " crown02 " + WJUtils.FindGameObjectByNameInAllChildren(role, "_02").transform.childCount + " crown01 " + WJUtils.FindGameObjectByNameInAllChildren(role, "_01").transform.childCount);
			game.Run("tap Shoes", "wait 1.5");
			P("cam " + GameObject.Find("Art/Camera").transform.position + " c2 " + GameObject.Find("Art/Camera_02").transform.position);
			game.Run("tap ShoesPage/ScrollItem#2/Icon", "wait 1");
			P("shoes " + WJUtils.FindGameObjectByName(role, "princess_01").GetComponent<Renderer>().materials[7].mainTexture.name);
			game.Run("tap MagicCameraBtn", "wait 2", "tap ItemPage/ScrollItem#2/Icon", "wait 0.5", "tap ActionCameraBtn", "wait 4", "tap ReturnNormalCameraBtn", "wait 2", "tap NextSceneBtn", "wait 3");
			System.IO.File.WriteAllLines("/tmp/p002/out.txt", game.Lines);
		}
	}
}
