/*
 * Gives subclasses a clock and one-shot triggers. UpdateTimer takes currentTime from the attached
 * audio when it is enabled, or from game time otherwise, and CheckTrigger fires once for each
 * distinct time. With TESTING on, keys skip the audio ahead or speed up time.
 */
using UnityEngine;
using System.Collections.Generic;

public class TimedEvents : MonoBehaviour 
{
	public float currentTime;
	public bool TESTING = true;
	List<float> pastEvents = new List<float>();
	
	void Start()
	{
		pastEvents.Clear();	
	}

    public void UpdateTimer()
	{
		currentTime = Time.time;
		
		if(audio.enabled)
		{
			currentTime = audio.time;
			
			if(Input.GetKeyDown(KeyCode.RightArrow) && TESTING) 
				audio.time += 2.400f;
		}
		else if(TESTING)
		{
			float mod = Input.GetAxis("Horizontal");
		
			float def = 0.05f;
			if(Input.GetKey(KeyCode.LeftShift))
				def = 0.2f;
			
			if(mod > 0.0f)
		    	Time.timeScale += mod * def;
			
			if(mod < 0.0f)
				Time.timeScale = 1.0f;
			
			if(Time.timeScale > 1.01f)		
			{
				float newScale = Time.timeScale - 1.0f;
				
				newScale *= 0.98f;
				
				Time.timeScale = newScale + 1.0f;
			}
		}
		
		
		if(Input.GetKeyDown(KeyCode.Space)) 
			print(currentTime.ToString("N3") + "fbeat: " + Mathf.Round(currentTime/2.400f));
	}
	
	public bool CheckTrigger(float seconds)
	{			
		// The first call at or after seconds records that value and returns true; any later call
		// with the same value returns false.
		if(currentTime >= seconds)
		{
			foreach(float s in pastEvents)
			{
				if(s == seconds)
				{
					return false;
				}
			}
			
			pastEvents.Add(seconds);
			return true;
		}
		
		return false;
	}
}
