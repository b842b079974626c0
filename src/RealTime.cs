/*
 * Keeps a static shared clock: the song time while the attached audio plays, otherwise real time
 * since startup minus the stored offset, floored at zero. Tempo settings live in PlayerPrefs, and
 * measure converts the clock into measures.
 */
using UnityEngine;
using System.Collections.Generic; //Required for constructing Lists<>

// Maintains a shared timeline to facilitate syncing
public class RealTime : MonoBehaviour
{
	static AudioSource song;

	void Awake()
	{
		song = GetComponent<AudioSource>();

		if(song!= null)
		{
			song.time = PlayerPrefs.GetFloat("AnimationKlamotte_timeOffsetInSeconds", 0);
			song.Play();
		}
	}

	public static int beatsPerMeasure
	{	
		get {return PlayerPrefs.GetInt("AnimationKlamotte_beatsPerMeasure", 1);}		
		set {PlayerPrefs.SetInt("AnimationKlamotte_beatsPerMeasure", value);}
	}

	public static int beatsPerMinute
	{
		get {return PlayerPrefs.GetInt("AnimationKlamotte_beatsPerMinute", 60);}
		set {PlayerPrefs.SetInt("AnimationKlamotte_beatsPerMinute", value);}
	}

	public static float secondsPerMeasure
	{
		// The defaults of 1 beat per measure and 60 bpm give 1 s per measure; 4 beats at 120 bpm
		// give 2 s.
		get {return 60f*beatsPerMeasure/beatsPerMinute;}
	}

	public static float time
	{
		get {if(song != null && song.isPlaying){return song.time;} else {return Mathf.Max(0, Time.realtimeSinceStartup - PlayerPrefs.GetFloat("AnimationKlamotte_timeOffsetInSeconds", 0));}}
	}

	public static float measure
	{
		get {return time/secondsPerMeasure;}
	}
}
