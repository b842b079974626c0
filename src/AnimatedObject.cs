using UnityEngine;
using System.Collections.Generic; //Required for constructing Lists<>

// Temporary class to control animation sequences over an object
[System.Serializable]
public class AnimatedObject
{
// Editor variables
	[SerializeField] GameObject animatedObject;			// The game object in the scene that is the target of the animation
	[SerializeField] List<TimedAnimation> animations;	// List of animations to be played on this object
//
// Private variables
	AnimationClip prevClip = null;
	float prevParam = 0;
	Animation animator;
//

	// Constructor
	public AnimatedObject(GameObject target)
	{
		animatedObject = target;
		
		if(animatedObject.animation == null)
		{
			animatedObject.AddComponent<Animation>();
		}
		
		animator = animatedObject.animation;
		animations = new List<TimedAnimation>();
	}
	
	// Accessor functions
	public GameObject GetObject(){return animatedObject;}
	public TimedAnimation[] GetAnimations(){return animations.ToArray();}
	
	// Setter functions
	public void AddAnimation(TimedAnimation newAnimation)
	{
		// A duplicate is detected by reference, so an equal but separate TimedAnimation is still
		// added.
		if(animations.Contains(newAnimation))
		{
			return;
		}
	
		// Maintaining a sorted list, this sorts while adding the animations
		bool added = false;
		
		for(int i=0; i<animations.Count; i++)
		{
			// The strict "<" places a clip after any existing clips with the same start, so equal
			// starts keep their insertion order.
			if(newAnimation.GetStartTime() < animations[i].GetStartTime())
			{
				animations.Insert(i, newAnimation);
				added = true;
				break;
			}
		}
		
		if(!added)
		{
			animations.Add(newAnimation);
		}
	}
	public void AddAnimation(AnimationClip animation, float start = 0, float duration = 1)
	{
		AddAnimation(new TimedAnimation(animation, start, duration));
	}

	public void AddAnimations(TimedAnimation[] inAnimations)
	{
		foreach(TimedAnimation inAnimation in inAnimations)
		{
			AddAnimation(inAnimation);
		}
	}
	
	// Apply one step of animations
	public void Update()
	{
		if(!animatedObject || !animatedObject.activeInHierarchy)
		{
			return;
		}
	
		float time = RealTime.measure;
	
		// Find current animation
		if(animations.Count == 0)
		{
			return;
		}
		
		// With no clip started yet, the first clip is still chosen, and its parameter clamps to 0.
		int current = 0;	// By default plays the first animation until active ones are found
		float start = animations[0].GetStartTime();
		float stop = animations[0].GetEndTime();
		
		for(int i=1; i<animations.Count; i++)
		{
			float nstart = animations[i].GetStartTime();
			float nstop = animations[i].GetEndTime();
			
			// This keeps the latest-starting clip that has already begun, provided it is still
			// running or ends no earlier than the current pick.
			if(time >= nstart && nstart > start)
			{
				if(time < nstop || nstop >= stop)
				{
					current = i;
					start = nstart;
					stop = nstop;
				}
			}
		}
		
		if(current == -1)
		{
			return;
		}
		
		// The clip's progress between 0 and 1, e.g. start 2, stop 6, measure 3 gives 0.25.
		float parameter = Mathf.Clamp01((time - start) / (stop - start));
		
		// Data on which animation needs to be on at what time goes here
		AnimationClip newClip = animations[current].GetAnimation();

		// The component is added again if it was removed at runtime.
		if(animatedObject != null && animatedObject.animation == null)
		{
			animator = animatedObject.AddComponent<Animation>();
		}
		
		if(animator == null) // If no animation component is present
		{
			return;
		}

		// A clip is registered and played only when it changes, not every frame.
		if(newClip != prevClip)
		{
			animator.AddClip(newClip, newClip.name);
			animator.clip = newClip;
			animator.Play();
		}
		
		if(newClip != prevClip || parameter != prevParam)
		{
			if(animator == null || newClip == null || animator[newClip.name] == null)
			{
				return;
			}

			animator[newClip.name].normalizedTime = parameter;
			// Speed 0 freezes playback, so the pose follows the shared timeline only through
			// normalizedTime.
			animator[newClip.name].speed=0;
		}
		
		prevClip = newClip;
		prevParam = parameter;
	}
}
