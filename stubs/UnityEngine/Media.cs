// Stand-in for the Unity engine: cameras, renderers, audio and animation. Nothing is drawn or heard:
// each keeps only its state (a clip plays until its length has passed).
using System;

namespace UnityEngine
{
	public class Camera : Behaviour
	{
		public float fieldOfView { get; set; } = 60;

		// The first enabled camera tagged MainCamera.
		public static Camera main
		{
			get
			{
				foreach (GameObject gameObject in Host.objects)
				{
					Camera camera = gameObject.GetComponent<Camera>();
					if (camera != null && camera.enabled && gameObject.activeInHierarchy && gameObject.tag == "MainCamera") return camera;
				}
				return null;
			}
		}
	}

	public class Renderer : Component
	{
		public bool enabled { get; set; } = true;
	}

	public class AudioClip : Object
	{
		public float length { get; private set; }

		// A blank clip of the given length.
		public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream)
		{
			return new AudioClip { name = name, length = (float)lengthSamples / frequency };
		}
	}

	public class AudioListener : Behaviour { }

	public class AudioSource : Behaviour
	{
		bool playing;
		float startTime;

		public AudioClip clip { get; set; }
		public float volume { get; set; } = 1;
		public bool isPlaying { get { return playing && clip != null && gameObject.activeInHierarchy && Time.time - startTime < clip.length; } }
		public void Play() { playing = true; startTime = Time.time; }
		public void Stop() { playing = false; }
	}

	// Its length is set by the scene.
	public class AnimationClip : Object
	{
		public float length { get; set; }
	}

	// Plays one clip at a time, by name; a name it doesn't hold plays nothing.
	public class Animation : Behaviour
	{
		AnimationClip[] clips = new AnimationClip[0];
		internal AnimationClip current;
		AnimationClip queued;
		float startTime;

		public AnimationClip clip { get; set; }

		public void AddClip(AnimationClip clip, string newName)
		{
			Array.Resize(ref clips, clips.Length + 1);
			clips[clips.Length - 1] = new AnimationClip { name = newName, length = clip.length };
		}

		public bool isPlaying { get { Advance(); return current != null; } }
		public bool Play() { return clip != null && Play(clip.name); }

		public bool Play(string animation)
		{
			AnimationClip found = Array.Find(clips, c => c.name == animation);
			if (found == null) return false;
			current = found;
			startTime = Time.time;
			return true;
		}

		// Starts when the current clip ends.
		public void PlayQueued(string animation)
		{
			AnimationClip found = Array.Find(clips, c => c.name == animation);
			if (found == null) return;
			if (isPlaying) queued = found;
			else Play(animation);
		}

		public void Stop() { current = queued = null; }

		public void Stop(string name)
		{
			if (isPlaying && current.name == name) current = null;
		}

		internal void Advance()
		{
			if (current == null || Time.time - startTime < current.length) return;
			startTime += current.length;
			current = queued;
			queued = null;
			if (current != null && Time.time - startTime >= current.length) current = null;
		}
	}
}
