// Plain stand-in for the game engine: animation, particles, sound and GUI-texture components, holding
// the values the scripts set; nothing is played or drawn.
using System.Collections.Generic;

namespace UnityEngine
{
	public enum WrapMode { Loop, ClampForever }

	public enum QueueMode { PlayNow }

	public class AnimationClip : Object
	{
		public float length;
	}

	public class AnimationState
	{
		public float speed = 1;
		public WrapMode wrapMode;
	}

	public class Animation : Component
	{
		public string playing;
		readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState> ();

		public AnimationState this[string name]
		{
			get
			{
				// An unknown name makes a new state here, whereas Unity's Animation gives null for
				// a clip it lacks.
				if (!states.TryGetValue (name, out AnimationState state))
					states[name] = state = new AnimationState ();
				return state;
			}
		}

		public void CrossFade (string animation, float fadeLength = 0.3f) { playing = animation; }
		public void PlayQueued (string animation, QueueMode queue) { playing = animation; }
	}

	public class ParticleSystem : Component
	{
		public int maxParticles;
	}

	public class ParticleEmitter : Component
	{
		public bool emit = true;
	}

	public class ParticleAnimator : Component
	{
		public bool autodestruct;
	}

	public class GUITexture : Behaviour
	{
		public Texture texture;
	}

	public class AudioSource : Behaviour
	{
		public float pitch = 1;
	}

	public class WaitForSeconds
	{
		public readonly float seconds;
		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}
}
