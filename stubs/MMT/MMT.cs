// Stand-in for the Mobile Movie Texture plug-in (MMT.MobileMovieTexture): no video is decoded. A
// movie plays for `length` seconds of engine clock (host-settable, default 5), prints
// "[movie] play <name>" when it starts and "[movie] finished" when the clock passes its length,
// and then raises onFinished(this) once.
using UnityEngine;

namespace MMT
{
	public class MobileMovieTexture : MonoBehaviour
	{
		public delegate void OnFinished(MMT.MobileMovieTexture sender);
		public event MMT.MobileMovieTexture.OnFinished onFinished;

		/// <summary>Seconds the movie lasts (host-settable).</summary>
		public float length = 5f;
		/// <summary>The movie file's name, printed on play (the object's name when empty).</summary>
		public string Path = string.Empty;

		bool mPlaying;
		float mPosition;

		/// <summary>Plays from the start.</summary>
		public void Play()
		{
			mPlaying = true;
			mPosition = 0f;
			EngineHost.Print("[movie] play " + (string.IsNullOrEmpty(Path) ? gameObject.name : Path));
		}

		void Update()
		{
			if (!mPlaying)
			{
				return;
			}
			mPosition += Time.deltaTime;
			if (mPosition >= length)
			{
				mPosition = length;
				mPlaying = false;
				EngineHost.Print("[movie] finished");
				if (onFinished != null)
				{
					onFinished(this);
				}
			}
		}
	}
}
