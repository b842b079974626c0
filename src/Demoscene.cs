/*
 * Drives a fixed timeline for a music-synced show. Each frame it refreshes the clock from
 * TimedEvents, then fires one-shot triggers at multiples of BLOCKTIME that switch objects, camera
 * effects and particle emission. CheckTrigger remembers each time that has fired, so every block
 * runs once even though its condition stays true afterwards. Two loops schedule the PAARDEN
 * objects in half-block and eighth-block steps through PlayPaard, which reactivates and rewinds
 * one of them. The demo quits once the attached audio has started and then stopped, or on Escape.
 */
using UnityEngine;

public class Demoscene : TimedEvents 
{		
	/// <summary>
	/// Length of one block in seconds; every trigger time is a multiple or fraction of it, e.g.
	/// BLOCKTIME * 3.75 = 9 s.
	/// </summary>
	const float BLOCKTIME = 2.400f;
	const float HALFTIME = BLOCKTIME/2;
	const float GANG = BLOCKTIME/8;
	
	private bool playing = false;
	
	public Camera cam;
	public GameObject rechtsOnderPaard;
	public GameObject linksBovenPaard;
	public GameObject jezus;
	public GameObject logoPlane;
	public GameObject bol1;
	public GameObject bol2;
	public GameObject bol3;
	public GameObject bolCredits;
	public GameObject bolPaard;
	public ParticleSystem paardicles;
	public ParticleSystem paardicles_HEFTIG;
	public GameObject fentedorsPaard;
	public GameObject shoutouts;
	public GameObject[] PAARDEN;
	public GameObject eindPaard;
	
	public GameObject message1;
	public GameObject message2;
	public GameObject message3;
	
	public GameObject Dries;
	
	void Start () 
	{
	}
	
	void Update () 
	{
		// Must come first: CheckTrigger compares against the currentTime that this call sets.
		UpdateTimer();
			
		if(CheckTrigger(BLOCKTIME * 1))
		{ logoPlane.SetActive(true); }
		
		if(CheckTrigger(BLOCKTIME * 3.75f))
		{ cam.GetComponent<cameraschud>().shakeAmount = 2; }
				
		if(CheckTrigger(BLOCKTIME * 4))
		{ logoPlane.SetActive(false);
		  cam.GetComponent<cameraschud>().shakeAmount = 0;
		  paardicles.enableEmission = true;
		  cam.GetComponent<Bloom>().enabled = true;
		}
				
		if(CheckTrigger(BLOCKTIME * 6))
		{ bolCredits.SetActive(true); }
		
		if(CheckTrigger(BLOCKTIME * 8))
		{ cam.GetComponent<cameraschud>().shakeAmount = 1.5f;
		  cam.GetComponent<Vignetting>().enabled = true;
		}
		
		if(CheckTrigger(BLOCKTIME * 10))
		{ rechtsOnderPaard.SetActive(true);
		  linksBovenPaard.SetActive(true);
		}
		
		if(CheckTrigger(BLOCKTIME * 12))
		{ jezus.SetActive(true);
		  bolCredits.SetActive(false);
		  bol3.SetActive(true);
		}
		
		if(CheckTrigger(BLOCKTIME * 16))
		{ jezus.SetActive(false);
		  rechtsOnderPaard.SetActive(false);
		  linksBovenPaard.SetActive(false);
		  paardicles.gameObject.SetActive(false);
		  bol3.SetActive(false);
		  bolPaard.SetActive(true);
		  cam.GetComponent<cameraschud>().shakeAmount = 0;
		}
		
		if(CheckTrigger(BLOCKTIME * 17))
		{ bolPaard.SetActive(false);
		  bol1.SetActive(true);
		}
		
		if(CheckTrigger(BLOCKTIME * 18))
		{ bol1.SetActive(false);
		  bol2.SetActive(true);
		}
		
		if(CheckTrigger(BLOCKTIME * 19))
		{ bol2.SetActive(false);
		  bolPaard.SetActive(true);
		}
		
		if(CheckTrigger(BLOCKTIME * 20))
		{ cam.GetComponent<Vignetting>().enabled = false;
		  shoutouts.SetActive(true);
		}
				
		if(CheckTrigger(BLOCKTIME * 24))
		{ cam.GetComponent<Flitser>().enabled = false;
		  cam.backgroundColor = Color.black;
		  bolPaard.SetActive(false);
		  cam.GetComponent<Vignetting>().enabled = true;		
		  fentedorsPaard.SetActive(true);
		  Dries.SetActive(true);
		}	
		
		if(CheckTrigger(BLOCKTIME * 25.5f))
		{ message1.SetActive(true); }
		
		if(CheckTrigger(BLOCKTIME * 26))
		{ message2.SetActive(true); }
		
		if(CheckTrigger(BLOCKTIME * 26.5f))
		{ message3.SetActive(true); }
		
		if(CheckTrigger(BLOCKTIME * 27))
		{ Dries.SetActive(false);
		  fentedorsPaard.SetActive(false);
		  PlayPaard(0);
		}
		
		// Ten triggers half a block apart after block 27: i = 1 fires at 64.8 + 1.2 = 66.0 s and
		// plays PAARDEN[1].
		for(int i=1; i<=10; i++)
		{
			if(CheckTrigger(BLOCKTIME * 27 +HALFTIME*i))
			{ PlayPaard(i); }
		}
		
		if(CheckTrigger(BLOCKTIME * 33))
		{ paardicles_HEFTIG.enableEmission = true;
		}

		if(CheckTrigger(BLOCKTIME * 35))
		{ cam.GetComponent<cameraschud>().shakeAmount = 1;
		  bol3.SetActive(true);
		}
		
		if(CheckTrigger(BLOCKTIME * 35.5f))
		{ cam.GetComponent<Flitser>().enabled = true;
		  cam.GetComponent<VortexEffect>().enabled = true;
		}
		
		// Thirty triggers an eighth of a block (0.3 s) apart, starting at 86.5 s; i % 11 cycles
		// through PAARDEN indices 0 to 10, so i = 11 plays PAARDEN[0] again.
		for(int i=0; i<30; i++)
		{
			if(CheckTrigger(BLOCKTIME * 36+GANG*i+0.1f))
			{ PlayPaard(i%11); }
		}
		
		if(CheckTrigger(BLOCKTIME * 37))
		{ bol3.SetActive(false);
		  bol1.SetActive(true);
		}
		
		if(CheckTrigger(BLOCKTIME * 38))
		{ bol1.SetActive(false);
		  bol2.SetActive(true);
		}

		if(CheckTrigger(BLOCKTIME * 39))
		{ bol2.SetActive(false);
		  bol3.SetActive(true);
		  eindPaard.SetActive(true);
		}
		
		if(CheckTrigger(BLOCKTIME * 41))
		{ paardicles_HEFTIG.gameObject.SetActive(false);
		  cam.GetComponent<cameraschud>().shakeAmount = 0;
		  bol3.SetActive(false);
		  cam.GetComponent<VortexEffect>().enabled = false;
		  cam.GetComponent<Flitser>().enabled = false;
		  cam.backgroundColor = Color.black;
		}
		
		if(CheckTrigger(BLOCKTIME * 43))
		{
			
		}
		
		// playing is latched once the audio has been heard playing, so a clip that has not started
		// yet does not quit the demo at once.
		if(audio.isPlaying == false)
		{
			if(playing)			
			{
			    Application.Quit();
				print("DONE");
			}
		}
		else
		{
			playing = true;	
		}
		
		if(Input.GetKeyDown(KeyCode.Escape))
    	{
        	Application.Quit();
    	}
	}
	
	/// <summary>
	/// Reset moves the object back to where it stood at Awake, so a replayed object starts its
	/// motion over.
	/// </summary>
	void PlayPaard(int paard)
	{ PAARDEN[paard].SetActive(true);
		PAARDEN[paard].GetComponent<moverrrrrrr>().Reset();
	}
}
