// Stand-in for the game engine's animation, sound and material parts (UnityEngine): they keep
// what they are told (the clip playing, a sound played, the texture offset) and draw nothing.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class AnimationState
	{
		public float speed = 1;
	}

	public class Animation : Component
	{
		public string[] clips = new string[0];
		Dictionary<string, AnimationState> states;
		public string playing { get; private set; }

		// Null for a clip this animation does not have.
		public AnimationState this[string clip] {
			get {
				if (Array.IndexOf(clips, clip) < 0) return null;
				if (states == null) states = new Dictionary<string, AnimationState>();
				if (!states.ContainsKey(clip)) states[clip] = new AnimationState();
				return states[clip];
			}
		}

		public bool Play() { return clips.Length > 0 && Play(clips[0]); }

		public bool Play(string clip) {
			if (Array.IndexOf(clips, clip) < 0) return false;
			playing = clip;
			return true;
		}

		public void Stop() { playing = null; }
	}

	public class AudioSource : Component
	{
		public float pitch = 1;
		public int timesPlayed { get; private set; }
		public void Play() { timesPlayed++; }
	}

	public class Material
	{
		public Vector2 mainTextureOffset;
	}

	public class Renderer : Component
	{
		Material own;
		public Material material { get { return own ?? (own = new Material()); } }
	}
}
