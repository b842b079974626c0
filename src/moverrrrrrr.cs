/*
 * Moves the object at a constant world velocity each physics step; Reset returns it to its Awake
 * position.
 */
using UnityEngine;

public class moverrrrrrr : MonoBehaviour 
{	
	public Vector3 speed;

	private Vector3 startPos;
	
	void Awake()
	{
		startPos = transform.position;
	}
	
	void FixedUpdate()
	{	
		transform.Translate(speed * Time.fixedDeltaTime, Space.World);
	}
	
	public void Reset()
	{
		transform.position = startPos;
	}
}
