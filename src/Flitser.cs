/*
 * Flashes the camera background white at every eighth of a block of the music on _DEMO, then drops
 * it to black by the third frame.
 */
using UnityEngine;

public class Flitser : MonoBehaviour 
{	
	private AudioSource music;
	
	private int beat = 0;
	private float fade;
	
	private float alpha = 1.0f;
	
	void Start()
	{
		music = GameObject.Find("_DEMO").audio;		
	}
	
	void Update () 
	{	
		float BLOCKTIME = 2.400f;
		
		float duration = BLOCKTIME/8;
		float t = music.time;
		
		// With a duration of 0.3 s, a music time of 1.0 s gives beat 3; any change in this number
		// starts a new flash.
		int curBeat = Mathf.FloorToInt(t/duration);
		
		if(curBeat != beat)
		{
			fade = 1;
			beat = curBeat;
		}
		
		if(fade == 1)
		{
			fade = 0.99f;
		}
		else if(fade == 0.99f)
		{
			fade = 0.98f;
		}
		else if(fade == 0.98f)
		{
			fade = 0.0f;
		}
		
		SetFadeColor(fade);
			
	}
	
	void FixedUpdate()
	{	

	}
	
	void SetFadeColor(float fadePercentage)
	{
		this.camera.backgroundColor = new Color(fadePercentage,fadePercentage,fadePercentage,1.0f);
	}
	
	public void SetColor(Color color)
	{
		guiTexture.color = new Color(color.r/2f, color.g/2f, color.b/2f, color.a/2f);
		alpha = color.a;
	}
}
