// Stand-in for UnityEngine's rendering and audio components. Nothing is drawn or heard: a
// renderer holds its materials, a mesh filter its mesh, and an audio source remembers what it
// played; a clip plays for its length.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Material : Object
	{
		public Material(string name) { this.name = name; }
	}

	public class Mesh : Object
	{
		public Mesh(string name) { this.name = name; }
	}

	public class MeshFilter : Component
	{
		public Mesh sharedMesh;
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		Material[] m_materials = new Material[0];

		public Material sharedMaterial
		{
			get { return m_materials.Length > 0 ? m_materials[0] : null; }
			set
			{
				if (m_materials.Length == 0)
					m_materials = new Material[1];
				m_materials[0] = value;
			}
		}

		/// <summary>A copy of the array; assigning one replaces the renderer's materials.</summary>
		public Material[] sharedMaterials
		{
			get { return (Material[])m_materials.Clone(); }
			set { m_materials = (Material[])value.Clone(); }
		}
	}

	public class TrailRenderer : Renderer
	{
	}

	public class AudioClip : Object
	{
		public float length { get; private set; }

		public AudioClip(string name, float length)
		{
			this.name = name;
			this.length = length;
		}
	}

	public class AudioSource : Component
	{
		public AudioClip clip;
		public float volume = 1f;
		float m_playingUntil = -1f;

		/// <summary>Every clip played on this source, in order, with the volume it was played at.</summary>
		public readonly List<KeyValuePair<AudioClip, float>> Played = new List<KeyValuePair<AudioClip, float>>();

		public bool isPlaying { get { return Time.time < m_playingUntil; } }

		public void Play()
		{
			Played.Add(new KeyValuePair<AudioClip, float>(clip, volume));
			m_playingUntil = Time.time + (clip ? clip.length : 0f);
		}

		public void PlayOneShot(AudioClip clip)
		{
			Played.Add(new KeyValuePair<AudioClip, float>(clip, volume));
		}

		public void Stop()
		{
			m_playingUntil = -1f;
		}
	}
}
