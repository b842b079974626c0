// The player: does the engine's part of starting the scripts. It builds a scene in code, as the
// engine's scene file did (art is a bare named object), and steps it a frame every 1/60 s.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using UnityEngine;

public static class Player
{
	static Animation dancer;
	static Transform follower;
	static Transform looker;
	
	public static int Main(string[] args)
	{
		bool toolkit = args.Length > 0 && args[0] == "toolkit";
		AudioSource song = toolkit ? Toolkit() : Demo().audio;
		Dictionary<object, bool> shown = new Dictionary<object, bool>();
		Stopwatch clock = Stopwatch.StartNew();
		int frames = 0;
		int measure = -1;
		
		do
		{
			ReadKeys();
			EngineHost.Step(1f / 60);
			frames++;
			
			foreach(GameObject obj in EngineHost.objects)
			{
				Show(shown, obj, obj.name + (obj.activeInHierarchy ? " on" : " off"), obj.activeInHierarchy);
				
				foreach(Component component in EngineHost.Components(obj))
				{
					Behaviour behaviour = component as Behaviour;
					
					if(behaviour != null)
					{
						Show(shown, behaviour, obj.name + "." + behaviour.GetType().Name + (behaviour.enabled ? " enabled" : " disabled"), behaviour.enabled);
					}
				}
			}
			if(toolkit && Mathf.FloorToInt(RealTime.measure) != measure)
			{
				measure = Mathf.FloorToInt(RealTime.measure);
				string clip = dancer.clip == null ? "no clip" : dancer.clip.name + " at " + dancer[dancer.clip.name].normalizedTime.ToString("F2");
				Vector3 stands = follower.position;
				Vector3 faces = looker.localEulerAngles;
				Console.WriteLine("{0,8:F3}  measure {1}: {2}; follower at ({3:F2}, {4:F2}, {5:F2}); looker faces ({6:F0}, {7:F0}, {8:F0})", RealTime.time, measure, clip, stands.x, stands.y, stands.z, faces.x, faces.y, faces.z);
			}
			int wait = (int)(frames * 1000L / 60 - clock.ElapsedMilliseconds);
			
			if(wait > 0)
			{
				Thread.Sleep(wait);
			}
		}
		while(!EngineHost.QuitCalled && (!toolkit || song.isPlaying));
		return 0;
	}
	
	// Prints a change since the last frame.
	static void Show(Dictionary<object, bool> shown, object thing, string line, bool state)
	{
		bool before;
		
		if(shown.TryGetValue(thing, out before) && before != state)
		{
			Console.WriteLine("{0,8:F3}  {1}", RealTime.time, line);
		}
		shown[thing] = state;
	}
	
	static void ReadKeys()
	{
		while(!Console.IsInputRedirected && Console.KeyAvailable)
		{
			ConsoleKey key = Console.ReadKey(true).Key;
			
			if(key == ConsoleKey.Escape)
			{
				EngineHost.Press(KeyCode.Escape);
			}
			if(key == ConsoleKey.Spacebar)
			{
				EngineHost.Press(KeyCode.Space);
			}
			if(key == ConsoleKey.RightArrow)
			{
				EngineHost.Press(KeyCode.RightArrow);
			}
			if(key == ConsoleKey.LeftArrow)
			{
				EngineHost.Press(KeyCode.LeftArrow);
			}
		}
	}
	
	static GameObject Hidden(string name)
	{
		GameObject obj = new GameObject(name);
		obj.SetActive(false);
		return obj;
	}
	
	static GameObject Message(string name)
	{
		GameObject obj = Hidden(name);
		obj.AddComponent<Renderer>();
		obj.AddComponent<subliminal>();
		return obj;
	}
	
	public static Demoscene Demo()
	{
		GameObject demo = new GameObject("_DEMO");
		AudioSource music = demo.AddComponent<AudioSource>();
		// A silent song of 44 blocks, so that the last cue, at block 43, fires before it ends.
		music.clip = new AudioClip();
		music.clip.length = 44 * 2.4f;
		demo.AddComponent<RealTime>();
		Demoscene show = demo.AddComponent<Demoscene>();
		
		GameObject cam = new GameObject("Camera");
		show.cam = cam.AddComponent<Camera>();
		cam.AddComponent<cameraschud>();
		cam.AddComponent<Bloom>().enabled = false;
		cam.AddComponent<Vignetting>().enabled = false;
		cam.AddComponent<Flitser>();
		cam.AddComponent<VortexEffect>().enabled = false;
		cam.AddComponent<twirlgebeuren>();
		
		show.logoPlane = Hidden("logoPlane");
		show.logoPlane.AddComponent<logoplane>();
		show.rechtsOnderPaard = Hidden("rechtsOnderPaard");
		show.rechtsOnderPaard.AddComponent<hoekpaard>();
		show.linksBovenPaard = Hidden("linksBovenPaard");
		show.linksBovenPaard.AddComponent<hoekpaard>().timeoffset = 1.5f;
		show.jezus = Hidden("jezus");
		show.jezus.AddComponent<jezus>();
		show.bolCredits = Hidden("bolCredits");
		show.bol1 = Hidden("bol1");
		show.bol2 = Hidden("bol2");
		show.bol3 = Hidden("bol3");
		show.bolPaard = Hidden("bolPaard");
		show.fentedorsPaard = Hidden("fentedorsPaard");
		show.shoutouts = Hidden("shoutouts");
		show.shoutouts.AddComponent<kankerlullen>();
		show.eindPaard = Hidden("eindPaard");
		show.Dries = Hidden("Dries");
		show.message1 = Message("message1");
		show.message2 = Message("message2");
		show.message3 = Message("message3");
		show.paardicles = new GameObject("paardicles").AddComponent<ParticleSystem>();
		show.paardicles_HEFTIG = new GameObject("paardicles_HEFTIG").AddComponent<ParticleSystem>();
		show.PAARDEN = new GameObject[11];
		
		for(int i = 0; i < show.PAARDEN.Length; i++)
		{
			show.PAARDEN[i] = Hidden("PAARD" + i);
			show.PAARDEN[i].transform.position = new Vector3(-8, i - 5, 0);
			show.PAARDEN[i].AddComponent<moverrrrrrr>().speed = new Vector3(4 + i % 3, 0, 0);
		}
		return show;
	}
	
	// The toolkit's example: 8 measures of 2 s, a schedule, a sequence, a constraint and a look-at.
	static AudioSource Toolkit()
	{
		RealTime.beatsPerMinute = 120;
		RealTime.beatsPerMeasure = 4;
		GameObject songObject = new GameObject("song");
		AudioSource song = songObject.AddComponent<AudioSource>();
		song.clip = new AudioClip();
		song.clip.length = 8 * RealTime.secondsPerMeasure;
		songObject.AddComponent<RealTime>();
		
		GameObject sign = Hidden("sign");
		ActiveEvent on = new ActiveEvent();
		on.enable = true;
		on.measure = 2;
		on.obj = sign;
		ActiveEvent off = new ActiveEvent();
		off.measure = 6;
		off.obj = sign;
		EngineHost.Set(songObject.AddComponent<ActivateSchedule>(), "data", new ActiveEvent[] {on, off});
		
		GameObject dancerObject = new GameObject("dancer");
		AnimatedObject dance = new AnimatedObject(dancerObject);
		dance.AddAnimation(Clip("wave"), 1, 3);
		dance.AddAnimation(Clip("bow"), 5, 2);
		List<AnimatedObject> shot = new List<AnimatedObject>();
		shot.Add(dance);
		EngineHost.Set(songObject.AddComponent<Sequence>(), "shot", shot);
		dancer = dancerObject.animation;
		
		GameObject a = new GameObject("driverA");
		GameObject b = new GameObject("driverB");
		b.transform.position = new Vector3(4, 0, 0);
		b.AddComponent<moverrrrrrr>().speed = new Vector3(0, 0.25f, 0);
		GameObject followerObject = new GameObject("follower");
		PointToPointParentConstraint constraint = followerObject.AddComponent<PointToPointParentConstraint>();
		constraint.point = 0.5f;
		EngineHost.Set(constraint, "drivers", new Influence[] {Driver(a), Driver(b)});
		follower = followerObject.transform;
		
		GameObject lookerObject = new GameObject("looker");
		lookerObject.transform.position = new Vector3(0, 0, -4);
		EngineHost.Set(lookerObject.AddComponent<LookAt>(), "target", b.transform);
		looker = lookerObject.transform;
		return song;
	}
	
	static AnimationClip Clip(string name)
	{
		AnimationClip clip = new AnimationClip();
		clip.name = name;
		return clip;
	}
	
	static Influence Driver(GameObject obj)
	{
		Influence driver = new Influence();
		driver.weight = 1;
		driver.influenceObject = obj.transform;
		return driver;
	}
}
