/*
 * Swings the local height along a cosine between minus and plus amount, at rate speed.
 */
using UnityEngine;

public class jezus : MonoBehaviour 
{	
	public float speed = 1.0f;
	public float amount = 1.0f;
	
	void Start () 
	{	
		
	}
	
	void FixedUpdate () 
	{		
		Vector3 pos = transform.localPosition;
		
		pos.y = Mathf.Cos(Time.time * speed + 1234.0f) * amount;
		
		transform.localPosition = pos;
	}
}
