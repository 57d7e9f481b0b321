// Stand-in for the Unity engine: audio sources, clips and the listener (no sound; plays go to the trace).
namespace UnityEngine
{
	// A blank clip named by its resource file; every clip lasts 1 second.
	public class AudioClip : Object
	{
		internal AudioClip()
		{
		}

		public float length { get { return 1f; } }
	}

	public class AudioListener : Behaviour
	{
	}

	// Play logs "BGM name" when looping, "SOUND name" otherwise; PlayOneShot logs "SE name".
	public class AudioSource : Behaviour
	{
		float _left;

		public AudioClip clip { get; set; }
		public bool loop { get; set; }
		public float volume { get; set; } = 1f;
		public float pitch { get; set; } = 1f;
		public bool mute { get; set; }
		public bool isPlaying { get; private set; }

		public void Play()
		{
			if (!clip) return;
			isPlaying = true;
			_left = clip.length / (pitch > 0f ? pitch : 1f);
			if (!mute) Engine.Log((loop ? "BGM " : "SOUND ") + clip.name);
		}

		public void Stop()
		{
			isPlaying = false;
		}

		public void PlayOneShot(AudioClip clip)
		{
			PlayOneShot(clip, 1f);
		}

		public void PlayOneShot(AudioClip clip, float volumeScale)
		{
			if (clip && !mute) Engine.Log("SE " + clip.name);
		}

		// Sound runs in real time: one frame is 1/30 s whatever the time scale.
		internal override void Tick(float deltaTime)
		{
			if (!isPlaying || loop) return;
			_left -= Engine.FrameSeconds;
			if (_left <= 0f) isPlaying = false;
		}
	}
}
