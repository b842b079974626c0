using UnityEngine;
using System.Collections.Generic; //Required for constructing Lists<>

// Lets a game object managed by a Sequence component to temporarily circumvent the need for the entire sequence to be enabled and retain control of animations.
public static class SequenceOverseer
{
	public static Sequence slave;
	/// <summary>
	/// One entry per GameObject; animations from every sequence are merged into it.
	/// </summary>
	static List<AnimatedObject> scene = new List<AnimatedObject>();
	
	// Clears memory while exiting the scene
	public static void Clear()
	{
		slave = null;
		scene.Clear();
	}
	
	public static void RegisterObject(AnimatedObject inData)
	{
		for(int i=0; i<scene.Count; i++)
		{
			if(inData.GetObject() == scene[i].GetObject())
			{
				// An object that is already known only gains the new clips, and these stay sorted
				// by start time.
				scene[i].AddAnimations(inData.GetAnimations());
				return;
			}
		}
		
		// A fresh copy is stored instead of inData, so each Sequence's serialized lists stay
		// untouched.
		scene.Add(new AnimatedObject(inData.GetObject()));
		scene[scene.Count-1].AddAnimations(inData.GetAnimations());
	}
	
	public static void Update()
	{
		foreach(AnimatedObject animObject in scene)
		{
			animObject.Update();
		}
	}
}
