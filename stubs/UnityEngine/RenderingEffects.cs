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
	public partial class ParticleSystem : UnityEngine.Component
	{
		bool m_Playing;
		bool m_Paused;
		float m_Time;
		float m_EmissionRate = 10f;
		bool m_EnableEmission = true;
		Color m_StartColor = Color.white;
		bool m_Loop = true;
		float m_Duration = 5f;
		float m_StartLifetime = 5f;
		float m_PlaybackSpeed = 1f;
		bool m_PlayOnAwake = true;
		int m_ParticleCount;

		public float emissionRate { get { return m_EmissionRate; } set { m_EmissionRate = value; } }
		public bool enableEmission { get { return m_EnableEmission; } set { m_EnableEmission = value; } }
		public Color startColor { get { return m_StartColor; } set { m_StartColor = value; } }
		public bool loop { get { return m_Loop; } set { m_Loop = value; } }
		public float duration { get { return m_Duration; } set { m_Duration = value; } }
		public float startLifetime { get { return m_StartLifetime; } set { m_StartLifetime = value; } }
		public float playbackSpeed { get { return m_PlaybackSpeed; } set { m_PlaybackSpeed = value; } }
		public bool playOnAwake { get { return m_PlayOnAwake; } set { m_PlayOnAwake = value; } }
		public float time { get { return m_Time; } set { m_Time = value; } }
		public int particleCount { get { return m_Playing ? System.Math.Max(1, m_ParticleCount) : m_ParticleCount; } }

		public bool isPlaying { get { return m_Playing && !m_Paused; } set { } }
		public bool isPaused { get { return m_Paused; } }
		public bool isStopped { get { return !m_Playing && !m_Paused; } set { } }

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

		public void Clear()
		{
			Clear(true);
		}

		public void Clear(bool withChildren)
		{
			foreach (ParticleSystem p in Family(withChildren))
			{
				p.m_ParticleCount = 0;
			}
		}

		public void Simulate(float t)
		{
			Simulate(t, true, true);
		}

		public void Simulate(float t, bool withChildren)
		{
			Simulate(t, withChildren, true);
		}

		public void Simulate(float t, bool withChildren, bool restart)
		{
			foreach (ParticleSystem p in Family(withChildren))
			{
				p.m_Time = restart ? t : p.m_Time + t;
				p.m_Playing = true;
				p.m_Paused = true;
			}
		}

		public void Emit(int count)
		{
			m_ParticleCount += count;
		}

		public bool IsAlive()
		{
			return IsAlive(true);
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
				m_ParticleCount = 0;
			}
		}
	}

	/// <summary>Legacy particle component: the emit flag only.</summary>
	public partial class ParticleEmitter : UnityEngine.Component
	{
		bool m_Emit = true;
		bool m_Enabled = true;

		public bool emit { get { return m_Emit; } set { m_Emit = value; } }
		public bool enabled { get { return m_Enabled; } set { m_Enabled = value; } }
		internal override bool EnabledSelf { get { return m_Enabled; } }

		public void ClearParticles()
		{
		}
	}

	/// <summary>A named sound with a length in seconds (1 unless the host sets it).</summary>
	public partial class AudioClip : UnityEngine.Object
	{
		float m_Length = 1f;

		public float length { get { return m_Length; } set { m_Length = value; } }
	}

	public enum AudioRolloffMode { Logarithmic = 0, Linear = 1, Custom = 2 }

	/// <summary>Play state only: a clip plays for its length (forever when looping), after its delay. Logs "[sound] &lt;clip name&gt;" when it starts and "[sound-stop] &lt;clip name&gt;" on Stop.</summary>
	public partial class AudioSource : UnityEngine.Behaviour
	{
		AudioClip m_Clip;
		bool m_Loop;
		float m_Volume = 1f;
		float m_Pitch = 1f;
		float m_MinDistance = 1f;
		float m_MaxDistance = 500f;
		bool m_PlayOnAwake = true;
		bool m_Mute;
		AudioRolloffMode m_Rolloff = AudioRolloffMode.Logarithmic;
		bool m_Playing;
		float m_Delay;
		float m_Time;
		bool m_Started;

		public AudioClip clip { get { return m_Clip; } set { m_Clip = value; } }
		public bool loop { get { return m_Loop; } set { m_Loop = value; } }
		public float volume { get { return m_Volume; } set { m_Volume = Mathf.Clamp01(value); } }
		public float pitch { get { return m_Pitch; } set { m_Pitch = value; } }
		public float minDistance { get { return m_MinDistance; } set { m_MinDistance = value; } }
		public float maxDistance { get { return m_MaxDistance; } set { m_MaxDistance = value; } }
		public bool playOnAwake { get { return m_PlayOnAwake; } set { m_PlayOnAwake = value; } }
		public bool mute { get { return m_Mute; } set { m_Mute = value; } }
		public AudioRolloffMode rolloffMode { get { return m_Rolloff; } set { m_Rolloff = value; } }
		public bool isPlaying { get { return m_Playing; } }
		public float time { get { return m_Time; } set { m_Time = value; } }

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

		public void PlayOneShot(AudioClip clip)
		{
			if (!Object.IsNull(clip))
			{
				EngineHost.Print("[sound] " + clip.name);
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

		public void Pause()
		{
			m_Playing = false;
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
	public partial class NavMeshAgent : UnityEngine.Behaviour
	{
		Vector3 m_Destination;
		bool m_HasPath;
		bool m_Stopped;
		float m_Speed = 3.5f;
		float m_StoppingDistance;
		Vector3 m_Velocity;

		public float speed { get { return m_Speed; } set { m_Speed = value; } }
		public float stoppingDistance { get { return m_StoppingDistance; } set { m_StoppingDistance = value; } }
		public Vector3 velocity { get { return m_Velocity; } set { m_Velocity = value; } }
		public bool hasPath { get { return m_HasPath; } }
		public bool isStopped { get { return m_Stopped; } set { m_Stopped = value; } }
		public bool pathPending { get { return false; } }

		public Vector3 destination
		{
			get { return m_HasPath ? m_Destination : transform.position; }
			set { SetDestination(value); }
		}

		public float remainingDistance
		{
			get { return m_HasPath ? Vector3.Distance(transform.position, m_Destination) : 0f; }
		}

		public bool SetDestination(Vector3 target)
		{
			// A new destination sets a stopped agent walking again: the game never calls Resume.
			m_Destination = target;
			m_HasPath = true;
			m_Stopped = false;
			return true;
		}

		public void Stop()
		{
			m_Stopped = true;
			m_Velocity = Vector3.zero;
		}

		public void Resume()
		{
			m_Stopped = false;
		}

		public void ResetPath()
		{
			m_HasPath = false;
			m_Velocity = Vector3.zero;
		}

		public bool Warp(Vector3 newPosition)
		{
			transform.position = newPosition;
			return true;
		}

		void Update()
		{
			if (!m_HasPath || m_Stopped)
			{
				m_Velocity = Vector3.zero;
				return;
			}
			float dt = Time.deltaTime;
			Vector3 pos = transform.position;
			Vector3 to = m_Destination - pos;
			float dist = to.magnitude;
			if (dist <= m_StoppingDistance || dist < 1e-5f || dt <= 0f)
			{
				m_Velocity = Vector3.zero;
				return;
			}
			float step = Mathf.Min(m_Speed * dt, dist - m_StoppingDistance);
			Vector3 dir = to / dist;
			transform.position = pos + dir * step;
			m_Velocity = dir * (step / dt);
		}
	}

	public partial class Canvas : UnityEngine.Behaviour
	{
		public bool overrideSorting { get; set; }
		public int sortingOrder { get; set; }
	}

	public partial class GUILayer : UnityEngine.Behaviour
	{
	}

	public partial class RectTransform : UnityEngine.Transform
	{
	}

	public partial class Projector : UnityEngine.Behaviour
	{
		public Material material { get; set; }
	}
}
