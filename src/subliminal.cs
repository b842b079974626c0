/*
 * Hides the renderer after eleven Updates, counting one frame per Update.
 */
using UnityEngine;

public class subliminal : MonoBehaviour 
{	
	float frames = 10.0f;

	void Start () 
	{		
		
	
	}
	
	void Update () 
	{		
		frames -= 1.0f;
		
		if(frames < 0.0f)
		{		
			this.renderer.enabled = false;
		}

	}

}
