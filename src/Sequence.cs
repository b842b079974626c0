using UnityEngine;
using System.Collections.Generic; //Required for constructing Lists<>

// Add this component to an empty object to keep it alive while in animation sequence mode.
[ExecuteInEditMode]
public class Sequence : MonoBehaviour
{
	[SerializeField] List<AnimatedObject> shot; // Content of this sequence
	
	void OnEnable()
	{
		// No driving Sequence, or one gone with the last level: that level's state is cleared
		// before this one registers (OnLevelWasLoaded comes after the new level's OnEnable).
		if(SequenceOverseer.slave == null)
		{
			SequenceOverseer.Clear();
		}
		
		// The first enabled Sequence becomes the one that drives updates; a disabled one is
		// replaced.
		if(SequenceOverseer.slave == null || SequenceOverseer.slave.enabled == false)
		{
			SequenceOverseer.slave = this;
		}
		
		// Register every animation listed here to the SequenceOverseer
		foreach(AnimatedObject anObject in shot)
		{
			// Objects listed in several sequences are merged by the overseer rather than
			// duplicated.
			SequenceOverseer.RegisterObject(anObject);
		}
	}
	
	void Update()
	{
		// Only allow the instance currently lending processing power to trigger the update.
		if(SequenceOverseer.slave == this)
		{
			// Without this check every Sequence would advance all animations, once per instance,
			// each frame.
			SequenceOverseer.Update();
		}
	}
}
