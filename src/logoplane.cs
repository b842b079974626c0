/*
 * Wobbles the object: its local z rotation swings within ±20 degrees and its x position within
 * ±0.4 units.
 */
using UnityEngine;

public class logoplane : MonoBehaviour 
{	
	void Start () 
	{		
		
	}
	
	void Update () 
	{		
		Vector3 pos = transform.localPosition;
		Vector3 rot = transform.localEulerAngles;
		
		rot.z = Mathf.Sin(Time.time * 1.0f) * 20;
		pos.x = Mathf.Sin(Time.time * 1.5f) * 0.4f;
		
		transform.localPosition = pos;
		transform.localEulerAngles = rot;
	}
}
