using UnityEngine;

public class strobe : MonoBehaviour 
{	
	public int speed = 10;
	
	void FixedUpdate () 
	{		
		// White only when the scaled time, rounded to whole hundredths of a second, is a multiple
		// of speed, otherwise black.
		float newTime = Mathf.Round(Time.time * 100);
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
