// Stand-in for the engine's particles, audio, navigation agent and UI/projection components (ParticleSystem, ParticleEmitter, AudioSource, AudioClip, NavMeshAgent, Canvas, GUILayer, RectTransform, Projector): state only, advanced by the clock; nothing is drawn or heard (audio logs "[sound] <clip>").
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace UnityEngine
{
	/// <summary>
	/// Playing/paused/stopped state. A looping system plays until stopped; one that does not loop
	/// stops emitting after `duration` and is alive until duration + startLifetime. Plays on enable
	/// when playOnAwake (the default).
	/// </summary>
	public class ParticleSystem : Component
	{
		bool m_Playing;
		bool m_Paused;
		float m_Time;
		float m_EmissionRate = 10f;
		Color m_StartColor = Color.white;
		bool m_Loop = true;
		float m_Duration = 5f;
		float m_StartLifetime = 5f;
		float m_PlaybackSpeed = 1f;
		bool m_PlayOnAwake = true;

		public float emissionRate { get { return m_EmissionRate; } set { m_EmissionRate = value; } }
		public bool enableEmission { get { return true; } }
		public Color startColor { get { return m_StartColor; } set { m_StartColor = value; } }
		public bool loop { get { return m_Loop; } set { m_Loop = value; } }
		public float duration { get { return m_Duration; } set { m_Duration = value; } }
		public float startLifetime { get { return m_StartLifetime; } set { m_StartLifetime = value; } }
		public bool playOnAwake { get { return m_PlayOnAwake; } set { m_PlayOnAwake = value; } }

		public bool isPlaying { get { return m_Playing && !m_Paused; } }
		public bool isPaused { get { return m_Paused; } }
		public bool isStopped { get { return !m_Playing && !m_Paused; } }

		ParticleSystem[] Family(bool withChildren)
		{
			if (!withChildren)
			{
				return new ParticleSystem[] { this };
			}
			return GetComponentsInChildren<ParticleSystem>(true);
		}

		public void Play()
		{
			Play(true);
		}

		public void Play(bool withChildren)
		{
			foreach (ParticleSystem p in Family(withChildren))
			{
				if (!p.m_Playing || p.m_Paused)
				{
					if (!p.m_Paused)
					{
						p.m_Time = 0f;
					}
					p.m_Playing = true;
					p.m_Paused = false;
				}
			}
		}

		public void Stop()
		{
			Stop(true);
		}

		public void Stop(bool withChildren)
		{
			foreach (ParticleSystem p in Family(withChildren))
			{
				p.m_Playing = false;
				p.m_Paused = false;
			}
		}

		public void Pause()
		{
			Pause(true);
		}

		public void Pause(bool withChildren)
		{
			foreach (ParticleSystem p in Family(withChildren))
			{
				if (p.m_Playing)
				{
					p.m_Paused = true;
				}
			}
		}

		/// <summary>True while playing or paused (with children: while any of the family is).</summary>
		public bool IsAlive(bool withChildren)
		{
			foreach (ParticleSystem p in Family(withChildren))
			{
				if (p.m_Playing)
				{
					return true;
				}
			}
			return false;
		}

		void OnEnable()
		{
			if (m_PlayOnAwake)
			{
				Play(false);
			}
		}

		void Update()
		{
			if (!m_Playing || m_Paused)
			{
				return;
			}
			m_Time += Time.deltaTime * m_PlaybackSpeed;
			if (!m_Loop && m_Time >= m_Duration + m_StartLifetime)
			{
				m_Playing = false;
			}
		}
	}

	/// <summary>Legacy particle component: the emit flag only.</summary>
	public class ParticleEmitter : Component
	{
		bool m_Emit = true;
		bool m_Enabled = true;

		public bool emit { get { return m_Emit; } set { m_Emit = value; } }
		internal override bool EnabledSelf { get { return m_Enabled; } }
	}

	/// <summary>A named sound with a length in seconds (always 1).</summary>
	public class AudioClip : UnityEngine.Object
	{
		public float length { get { return 1f; } }
	}

	public enum AudioRolloffMode { Logarithmic = 0, Linear = 1 }

	/// <summary>Play state only: a clip plays for its length (forever when looping), after its delay. Logs "[sound] &lt;clip name&gt;" when it starts and "[sound-stop] &lt;clip name&gt;" on Stop.</summary>
	public class AudioSource : Behaviour
	{
		AudioClip m_Clip;
		bool m_Loop;
		float m_Volume = 1f;
		float m_Pitch = 1f;
		float m_MinDistance = 1f;
		float m_MaxDistance = 500f;
		bool m_PlayOnAwake = true;
		AudioRolloffMode m_Rolloff = AudioRolloffMode.Logarithmic;
		bool m_Playing;
		float m_Delay;
		float m_Time;
		bool m_Started;

		public AudioClip clip { get { return m_Clip; } set { m_Clip = value; } }
		public bool loop { get { return m_Loop; } set { m_Loop = value; } }
		public float volume { get { return m_Volume; } set { m_Volume = Mathf.Clamp01(value); } }
		public float minDistance { get { return m_MinDistance; } set { m_MinDistance = value; } }
		public float maxDistance { get { return m_MaxDistance; } set { m_MaxDistance = value; } }
		public bool playOnAwake { get { return m_PlayOnAwake; } set { m_PlayOnAwake = value; } }
		public AudioRolloffMode rolloffMode { get { return m_Rolloff; } set { m_Rolloff = value; } }

		public void Play()
		{
			PlayDelayed(0f);
		}

		public void PlayDelayed(float delay)
		{
			m_Playing = true;
			m_Delay = Mathf.Max(0f, delay);
			m_Time = 0f;
			m_Started = false;
			if (m_Delay <= 0f)
			{
				Begin();
			}
		}

		void Begin()
		{
			m_Started = true;
			if (!Object.IsNull(m_Clip))
			{
				EngineHost.Print("[sound] " + m_Clip.name);
			}
		}

		public void Stop()
		{
			if (m_Playing && m_Started && !Object.IsNull(m_Clip))
			{
				EngineHost.Print("[sound-stop] " + m_Clip.name);
			}
			m_Playing = false;
			m_Started = false;
			m_Time = 0f;
		}

		void Awake()
		{
			if (m_PlayOnAwake && !Object.IsNull(m_Clip))
			{
				Play();
			}
		}

		void Update()
		{
			if (!m_Playing)
			{
				return;
			}
			float dt = Time.deltaTime;
			if (!m_Started)
			{
				m_Delay -= dt;
				if (m_Delay > 0f)
				{
					return;
				}
				dt = -m_Delay;
				Begin();
			}
			m_Time += dt * m_Pitch;
			float length = !Object.IsNull(m_Clip) ? m_Clip.length : 0f;
			if (!m_Loop && m_Time >= length)
			{
				m_Playing = false;
				m_Started = false;
				m_Time = 0f;
			}
		}
	}

	/// <summary>Walks its object straight toward the destination at `speed` units per second in Update (no navigation mesh), stopping within stoppingDistance.</summary>
	public class NavMeshAgent : Behaviour
	{
		Vector3 m_Destination;
		bool m_HasPath;
		bool m_Stopped;
		float m_Speed = 3.5f;
		float m_StoppingDistance;

		public bool SetDestination(Vector3 target)
		{
			// As in the engine, a stopped agent stays stopped until Resume.
			m_Destination = target;
			m_HasPath = true;
			return true;
		}

		public void Stop()
		{
			m_Stopped = true;
		}

		public void Resume()
		{
			m_Stopped = false;
		}

		void Update()
		{
			if (!m_HasPath || m_Stopped)
			{
				return;
			}
			float dt = Time.deltaTime;
			Vector3 pos = transform.position;
			Vector3 to = m_Destination - pos;
			float dist = to.magnitude;
			if (dist <= m_StoppingDistance || dist < 1e-5f || dt <= 0f)
			{
				return;
			}
			float step = Mathf.Min(m_Speed * dt, dist - m_StoppingDistance);
			Vector3 dir = to / dist;
			transform.position = pos + dir * step;
		}
	}

	public class Canvas : Behaviour
	{
		public bool overrideSorting { get; set; }
		public int sortingOrder { get; set; }
	}

	public class GUILayer : Behaviour
	{
	}

	public class RectTransform : UnityEngine.Transform
	{
	}

	public class Projector : Behaviour
	{
		public Material material { get; }
	}
}
