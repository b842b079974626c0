using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

// Small scenes for the toolkit and the motions. The first frame, of 0 s, starts the song.
public class ToolkitTests
{
	public ToolkitTests()
	{
		EngineHost.Reset();
		SequenceOverseer.Clear();
	}
	
	// Measures are seconds: 60 beats per minute, one beat a measure.
	static AudioSource Song()
	{
		GameObject obj = new GameObject("song");
		AudioSource song = obj.AddComponent<AudioSource>();
		song.clip = new AudioClip();
		song.clip.length = 30;
		obj.AddComponent<RealTime>();
		return song;
	}
	
	[Fact]
	public void RealTimeFollowsTheSongFromTheStoredOffset()
	{
		PlayerPrefs.SetFloat("AnimationKlamotte_timeOffsetInSeconds", 10);
		RealTime.beatsPerMinute = 120;
		RealTime.beatsPerMeasure = 4;
		AudioSource song = Song();
		EngineHost.Step(0);
		EngineHost.Step(1);
		Assert.Equal(11, RealTime.time, 3);
		Assert.Equal(5.5f, RealTime.measure, 3);
		
		// No playing song: real time less the offset, never below 0.
		song.enabled = false;
		Assert.Equal(0, RealTime.time);
		EngineHost.Step(10.5f);
		Assert.Equal(1.5f, RealTime.time, 3);
	}
	
	[Fact]
	public void ScheduleSwitchesObjectsWhenTheMeasureCrossesTheirEvents()
	{
		Song();
		GameObject shown = new GameObject("shown");
		shown.SetActive(false);
		GameObject hidden = new GameObject("hidden");
		ActiveEvent on = new ActiveEvent();
		on.enable = true;
		on.measure = 1;
		on.obj = shown;
		ActiveEvent off = new ActiveEvent();
		off.measure = 2;
		off.obj = hidden;
		EngineHost.Set(new GameObject("schedule").AddComponent<ActivateSchedule>(), "data", new ActiveEvent[] {on, off});
		EngineHost.Step(0);
		EngineHost.Step(0.9f);
		Assert.False(shown.activeInHierarchy);
		EngineHost.Step(0.2f);
		Assert.True(shown.activeInHierarchy);
		Assert.True(hidden.activeInHierarchy);
		EngineHost.Step(1);
		Assert.False(hidden.activeInHierarchy);
	}
	
	static AnimationClip Shot(GameObject obj, string name, float start, float length)
	{
		AnimationClip clip = new AnimationClip();
		clip.name = name;
		AnimatedObject animated = new AnimatedObject(obj);
		animated.AddAnimation(clip, start, length);
		List<AnimatedObject> shot = new List<AnimatedObject>();
		shot.Add(animated);
		EngineHost.Set(new GameObject("sequence").AddComponent<Sequence>(), "shot", shot);
		return clip;
	}
	
	[Fact]
	public void SequencesMergeSortAndFreezeTheClipThatTheMeasureSelects()
	{
		Song();
		GameObject dancer = new GameObject("dancer");
		// The later clip's sequence comes first: unmerged or unsorted, the wrong clip would win.
		AnimationClip jump = Shot(dancer, "jump", 4, 4);
		AnimationClip walk = Shot(dancer, "walk", 1, 2);
		EngineHost.Step(0);
		EngineHost.Step(2);
		Assert.Same(walk, dancer.animation.clip);
		Assert.Equal(0.5f, dancer.animation["walk"].normalizedTime, 3);
		EngineHost.Step(3);
		Assert.Same(jump, dancer.animation.clip);
		Assert.Equal(0.25f, dancer.animation["jump"].normalizedTime, 3);
		Assert.Equal(0, dancer.animation["jump"].speed);
	}
	
	static Transform Driver(float x, float yaw)
	{
		Transform driver = new GameObject("driver").transform;
		driver.position = new Vector3(x, 0, 0);
		driver.localEulerAngles = new Vector3(0, yaw, 0);
		return driver;
	}
	
	static T Constrain<T>(Transform a, float weightA, Transform b, float weightB) where T : MultiConstraintBase, new()
	{
		T constraint = new GameObject("constrained").AddComponent<T>();
		Influence first = new Influence();
		first.influenceObject = a;
		first.weight = weightA;
		Influence second = new Influence();
		second.influenceObject = b;
		second.weight = weightB;
		EngineHost.Set(constraint, "drivers", new Influence[] {first, second});
		return constraint;
	}
	
	[Fact]
	public void ConstraintsFollowTheWeightedDrivers()
	{
		Transform a = Driver(0, 0);
		Transform b = Driver(4, 90);
		// Weights 1 and 3 are normalized to a quarter and three quarters.
		Transform point = Constrain<MultiPointConstraint>(a, 1, b, 3).transform;
		Transform parent = Constrain<MultiParentConstraint>(a, 1, b, 1).transform;
		PointToPointParentConstraint between = Constrain<PointToPointParentConstraint>(a, 1, b, 1);
		between.point = 0.25f;
		// Smooth in FixedUpdate: one 0.02 s step at rigidity 5 goes a tenth of the way.
		MultiPointConstraint smooth = Constrain<MultiPointConstraint>(a, 1, b, 1);
		EngineHost.Set(smooth, "smooth", true);
		EngineHost.Set(smooth, "useFixedUpdate", true);
		EngineHost.Set(smooth, "rigidity", 5f);
		
		EngineHost.Step(0.01f);
		Assert.Equal(3, point.position.x, 3);
		Assert.Equal(2, parent.position.x, 3);
		Assert.Equal(45, parent.localEulerAngles.y, 3);
		Assert.Equal(1, between.transform.position.x, 3);
		Assert.Equal(22.5f, between.transform.localEulerAngles.y, 3);
		Assert.Equal(0, smooth.transform.position.x);
		EngineHost.Step(0.01f);
		Assert.Equal(0.2f, smooth.transform.position.x, 3);
	}
	
	[Fact]
	public void LookAtFacesItsTarget()
	{
		Transform target = Driver(5, 0);
		LookAt rigid = new GameObject("rigid").AddComponent<LookAt>();
		EngineHost.Set(rigid, "target", target);
		LookAt smooth = new GameObject("smooth").AddComponent<LookAt>();
		EngineHost.Set(smooth, "target", target);
		EngineHost.Set(smooth, "smooth", true);
		EngineHost.Step(0.25f);
		Assert.Equal(90, rigid.transform.localEulerAngles.y, 3);
		Assert.Equal(22.5f, smooth.transform.localEulerAngles.y, 3);
	}
	
	[Fact]
	public void MotionsDriftBobAndHide()
	{
		moverrrrrrr mover = Driver(1, 0).gameObject.AddComponent<moverrrrrrr>();
		mover.speed = new Vector3(2, 0, 0);
		GameObject message = new GameObject("message");
		message.AddComponent<Renderer>();
		message.AddComponent<subliminal>();
		hoekpaard bob = new GameObject("corner").AddComponent<hoekpaard>();
		
		for(int i = 0; i < 10; i++)
		{
			EngineHost.Step(0.05f);
		}
		Assert.True(message.GetComponent<Renderer>().enabled);
		EngineHost.Step(0.05f);
		Assert.False(message.GetComponent<Renderer>().enabled);
		
		// 0.55 s: 27 fixed steps of 0.02 s.
		Assert.Equal(1 + 27 * 0.02 * 2, mover.transform.position.x, 3);
		Assert.Equal((Math.Sin(1.1) * 0.5 + 0.5) * 0.75, bob.transform.localPosition.y, 3);
		mover.Reset();
		Assert.Equal(1, mover.transform.position.x);
	}
}
