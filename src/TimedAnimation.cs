/*
 * Holds one clip with its start and end times; the constructor takes a duration and stores the end
 * as start plus duration, e.g. start 2 and duration 3 give end 5.
 */
using UnityEngine;

[System.Serializable]
public class TimedAnimation
{
	// Internal variables
	[SerializeField] AnimationClip animation;
	[SerializeField] float startTime;
	[SerializeField] float endTime;
	
	// Class constructor
	public TimedAnimation(AnimationClip inAnimation, float start = 0, float duration = 1)
	{
		animation = inAnimation;
		startTime = start;
		endTime = start+duration;
	}

	public AnimationClip GetAnimation(){return animation;}
	
	public float GetStartTime(){return startTime;}

	public float GetEndTime(){return endTime;}
}
