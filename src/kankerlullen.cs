/*
 * Sways the object sideways by up to 7 units and, every physics step, adds small oscillating
 * rotations scaled by kankerX and kankerY.
 */
using UnityEngine;

public class kankerlullen : MonoBehaviour 
{	
	public float kankerX = 2.5f;
	public float kankerY = 1.5f;
		
	// Use this for initialization
	void Start () {
	
		
	}
	
	void FixedUpdate () 
	{		
		Vector3 pos = transform.localPosition;
		
		pos.x = Mathf.Sin(Time.time) * 7.0f;
		
		transform.localPosition = pos;
		
		// extra kank lullen
		transform.Rotate(Mathf.Sin(Time.time * 0.75f) * kankerX, Mathf.Cos(Time.time*1.5f) * kankerY, 0);
	}
}
