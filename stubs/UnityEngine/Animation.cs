// Stand-in for the Unity engine: the legacy Animation component with clips by name.
using System.Collections.Generic;

namespace UnityEngine
{
	public enum WrapMode
	{
		Default = 0,
		Once = 1,
		Loop = 2,
		PingPong = 4,
		ClampForever = 8
	}

	// Every clip lasts 1 second of game time.
	public class AnimationState
	{
		public string name { get; internal set; }
		public WrapMode wrapMode { get; set; }
		public float length { get { return 1f; } }
		public float time { get; set; }
		public float speed { get; set; } = 1f;
	}

	// Any clip name answers; a clip that does not loop stops after its length.
	public class Animation : Behaviour
	{
		Dictionary<string, AnimationState> _states = new Dictionary<string, AnimationState>();
		AnimationState _current;
		bool _playing;

		public WrapMode wrapMode { get; set; }

		public AnimationState this[string name]
		{
			get
			{
				AnimationState s;
				if (!_states.TryGetValue(name, out s))
				{
					s = new AnimationState();
					s.name = name;
					_states[name] = s;
				}
				return s;
			}
		}

		public bool isPlaying { get { return _playing; } }

		public bool IsPlaying(string name)
		{
			return _playing && _current != null && _current.name == name;
		}

		// Plays the last clip played.
		public bool Play()
		{
			if (_current == null) return false;
			return Play(_current.name);
		}

		// A clip that is already playing is not rewound, as in Unity.
		public bool Play(string animation)
		{
			AnimationState s = this[animation];
			if (!(_playing && _current == s)) s.time = 0f;
			_current = s;
			_playing = true;
			return true;
		}

		public void CrossFade(string animation)
		{
			Play(animation);
		}

		public void Stop()
		{
			_playing = false;
			if (_current != null) _current.time = 0f;
		}

		internal override void OnCloned()
		{
			Dictionary<string, AnimationState> copy = new Dictionary<string, AnimationState>();
			foreach (KeyValuePair<string, AnimationState> pair in _states)
			{
				AnimationState s = new AnimationState();
				s.name = pair.Key;
				s.wrapMode = pair.Value.wrapMode;
				s.time = pair.Value.time;
				s.speed = pair.Value.speed;
				copy[pair.Key] = s;
			}
			if (_current != null) _current = copy[_current.name];
			_states = copy;
		}

		internal override void Tick(float deltaTime)
		{
			if (!_playing) return;
			_current.time += deltaTime * _current.speed;
			WrapMode mode = _current.wrapMode != WrapMode.Default ? _current.wrapMode : wrapMode;
			if ((mode == WrapMode.Default || mode == WrapMode.Once) && _current.time >= _current.length)
			{
				_playing = false;
				_current.time = 0f;
			}
		}
	}
}
