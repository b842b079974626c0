using UnityEngine;

/// <summary>
/// Serializable so Unity shows and saves these fields in the inspector.
/// </summary>
[System.Serializable]
public class ActiveEvent {
	public bool enable; //true = active, false = SetInactive
	public float measure; //the beat on which objects will become inactive...or active
	public GameObject obj; //the object that will become active or inactive
}
