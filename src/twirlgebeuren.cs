/*
 * Oscillates the VortexEffect angle between -1.5 and 0.5 times amount.
 */
using UnityEngine;

public class twirlgebeuren : MonoBehaviour 
{	
	public float speed = 5.0f;
	public float amount = 5.0f;
	
	void FixedUpdate () 
	{		
		gameObject.GetComponent<VortexEffect>().angle = (-0.5f + Mathf.Cos(Time.time*speed)) * amount;

	}
}
