using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace MMT
{
	public partial class MobileMovieTexture : UnityEngine.MonoBehaviour
	{
		public event MMT.MobileMovieTexture.OnFinished onFinished;
		public void Play() => throw null;
		public delegate void OnFinished(MMT.MobileMovieTexture sender);
	}

}
