using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine's state is static: one scene at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Through the player's own demo scene, stepped without waiting for real time.
public class ShowTests
{
	Demoscene show;
	AudioSource music;
	Camera cam;
	StringWriter output = new StringWriter();
	
	public ShowTests()
	{
		EngineHost.Reset();
		show = Player.Demo();
		music = show.audio;
		cam = show.cam;
		Console.SetOut(output);
	}
	
	// Frames of 1/60 s until the song reaches the time, or the show quits.
	void Until(float seconds)
	{
		for(int i = 0; i < 7000 && music.time < seconds && !EngineHost.QuitCalled; i++)
		{
			EngineHost.Step(1f / 60);
		}
	}
	
	[Fact]
	public void TheShowPlaysItsCuesOnceAndQuitsWhenTheSongEnds()
	{
		Until(2.4f);
		Assert.True(show.logoPlane.activeInHierarchy);
		Until(9.6f);
		Assert.False(show.logoPlane.activeInHierarchy);
		Assert.True(cam.GetComponent<Bloom>().enabled);
		Assert.True(show.paardicles.enableEmission);
		
		// The first horse starts at x = -8 and drifts; the parade's cue puts it back once, the fast
		// parade again.
		Transform horse = show.PAARDEN[0].transform;
		Until(64.82f);
		Assert.True(show.PAARDEN[0].activeInHierarchy);
		Assert.True(horse.position.x < -7.8f);
		Until(70);
		Assert.True(horse.position.x > 0);
		Until(86.52f);
		Assert.True(horse.position.x < -7.8f);
		
		Until(200);
		Assert.True(EngineHost.QuitCalled);
		Assert.Contains("DONE", output.ToString());
	}
	
	[Fact]
	public void ControlsSkipPrintAndQuit()
	{
		EngineHost.Step(1f / 60);
		EngineHost.Step(1f / 60);
		EngineHost.Press(KeyCode.RightArrow);
		EngineHost.Step(1f / 60);
		Assert.Equal(2.4f + 2f / 60, music.time, 3);
		EngineHost.Step(1f / 60);
		Assert.True(show.logoPlane.activeInHierarchy);
		
		// Skipped past block 4: its cues fire on the next frame.
		for(int i = 0; i < 3; i++)
		{
			EngineHost.Press(KeyCode.RightArrow);
			EngineHost.Step(1f / 60);
		}
		EngineHost.Step(1f / 60);
		Assert.False(show.logoPlane.activeInHierarchy);
		Assert.True(cam.GetComponent<Bloom>().enabled);
		
		EngineHost.Press(KeyCode.Space);
		EngineHost.Step(1f / 60);
		Assert.Contains(show.currentTime.ToString("N3"), output.ToString());
		Assert.Contains("beat: 4", output.ToString());
		
		Assert.False(EngineHost.QuitCalled);
		EngineHost.Press(KeyCode.Escape);
		EngineHost.Step(1f / 60);
		Assert.True(EngineHost.QuitCalled);
	}
	
	[Fact]
	public void WithoutAudioTheHorizontalAxisSpeedsTimeUp()
	{
		music.enabled = false;
		EngineHost.Hold(KeyCode.RightArrow, true);
		
		for(int i = 0; i < 10; i++)
		{
			EngineHost.Step(1f / 60);
		}
		float fast = Time.timeScale;
		Assert.True(fast > 1.2f);
		Assert.True(show.currentTime > 11 / 60f);
		
		EngineHost.Hold(KeyCode.RightArrow, false);
		EngineHost.Step(1f / 60);
		Assert.True(Time.timeScale < fast && Time.timeScale > 1);
		EngineHost.Press(KeyCode.LeftArrow);
		EngineHost.Step(1f / 60);
		Assert.Equal(1, Time.timeScale);
		Assert.False(EngineHost.QuitCalled);
	}
	
	[Fact]
	public void CameraFlashesOnEachEighthBlockAndShakes()
	{
		Until(0.3f);
		Assert.Equal(0.99f, cam.backgroundColor.r);
		EngineHost.Step(1f / 60);
		EngineHost.Step(1f / 60);
		Assert.Equal(0, cam.backgroundColor.r);
		
		Until(9.3f);
		Assert.True(cam.transform.rotation.w < 1);
		Until(9.7f);
		Assert.Equal(1, cam.transform.rotation.w);
		Assert.NotEqual(0, cam.GetComponent<VortexEffect>().angle);
		
		// strobe, at speed 10: white on every fifth fixed step of 0.02 s, black on the others.
		Camera strobeCam = new GameObject("strobe").AddComponent<Camera>();
		strobeCam.gameObject.AddComponent<strobe>();
		int whites = 0;
		
		for(int i = 0; i < 50; i++)
		{
			EngineHost.Step(0.02f);
			whites += strobeCam.backgroundColor.r == 1 ? 1 : 0;
		}
		Assert.Equal(10, whites);
	}
}
