// Stand-in for the Unity engine, not the engine: the components that the scripts in src/ use.
// Nothing is drawn or heard: a camera keeps its colour, an animation its states, and a song its
// time, which runs with the frames while it plays.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Camera : Behaviour
	{
		public Color backgroundColor;
	}
	
	public class Renderer : Behaviour
	{
	}
	
	public class GUITexture : Behaviour
	{
		public Color color;
	}
	
	public class ParticleSystem : Component
	{
		public bool enableEmission;
	}
	
	public class AnimationClip : Object
	{
	}
	
	public class AnimationState
	{
		public float normalizedTime;
		public float speed = 1;
	}
	
	public class Animation : Behaviour
	{
		Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		public AnimationClip clip;
		
		public void AddClip(AnimationClip clip, string newName)
		{
			states[newName] = new AnimationState();
		}
		
		// Starts clip from its beginning; no curves are sampled here.
		public void Play()
		{
			this[clip.name].normalizedTime = 0;
		}
		
		public AnimationState this[string name]
		{
			get
			{
				AnimationState state;
				states.TryGetValue(name, out state);
				return state;
			}
		}
	}
	
	public class AudioClip : Object
	{
		public float length;
	}
	
	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float time;
		bool playing;
		
		public bool isPlaying
		{
			get {return playing && enabled;}
		}
		
		public void Play()
		{
			playing = enabled;
		}
		
		// One frame of unscaled time; the song stops at the end of its clip.
		internal void Advance(float seconds)
		{
			if(!isPlaying)
			{
				return;
			}
			time += seconds;
			
			if(time >= clip.length)
			{
				playing = false;
				time = 0;
			}
		}
	}
}
