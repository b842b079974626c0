using UnityEngine;

public class strobe : MonoBehaviour 
{	
	public int speed = 10;
	
	void FixedUpdate () 
	{		
		// White only when the scaled time is an exact multiple of speed, otherwise black.
		float newTime = Time.time * 100;
		if(newTime % speed == 0)
		{
			camera.backgroundColor = Color.white;
		}
		else
		{
			camera.backgroundColor = Color.black;
		}
		

	}

}
