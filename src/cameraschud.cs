/*
 * Each physics step sets a random local rotation of up to shakeAmount degrees per axis.
 */
using UnityEngine;

public class cameraschud : MonoBehaviour 
{	
	public float shakeAmount = 1.0f;
	
	void Start()
	{

	}
	
	void FixedUpdate()
	{
		Vector3 hand = Random.insideUnitSphere;
		
		transform.localEulerAngles = hand * shakeAmount;
	}
}
