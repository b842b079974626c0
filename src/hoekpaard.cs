/*
 * Bobs the object vertically between 0 and 0.75 in local height, with the phase shifted by
 * timeoffset.
 */
using UnityEngine;

public class hoekpaard : MonoBehaviour 
{	
	public float timeoffset;
	
	void Start () 
	{	
		
	}
	
	void Update () 
	{		
		Vector3 pos = transform.localPosition;
		
		pos.y = Mathf.Sin(Time.time * 2.0f + timeoffset) * 0.5f + 0.5f;
		
		pos.y = pos.y * 0.75f;
		
		transform.localPosition = pos;
	}
}
