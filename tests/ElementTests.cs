/*
 * Checks After Effects clip elements, section playback, sequences and the helpers that follow a
 * clip's frames, all at 10 frames a second so each 0.1 s step is one frame. Clip makes a 30-frame
 * clip that waits, Section limits an element to a frame range, and Frames steps the engine. Each
 * test starts from Scene.Fresh and runs one frame before the first Play.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

// Story elements: After Effects clips played as elements, sequences of them, and the small
// behaviours that follow a clip (re-parenting, forced planes, staggered starts).
public class ElementTests
{
	// A clip of 30 frames at 10 frames a second (each 0.1 s step is one frame) that waits to be played.
	static AfterEffectAnimation Clip(string name)
	{
		var clip = Scene.Clip(name, 30);
		// Without this the clip would start on its own and the frame counts below would be off.
		clip.playOnStart = false;
		return clip;
	}

	static AfterEffectElement Section(AfterEffectAnimation clip, int start, int end)
	{
		var e = clip.gameObject.AddComponent<AfterEffectElement>();
		e.playOnlySection = true;
		e.sectionStartFrame = start;
		e.sectionEndFrame = end;
		return e;
	}

	/// <summary>
	/// n frames of the shared 10 fps clock.
	/// </summary>
	static void Frames(int n) { for (int i = 0; i < n; i++) PlayerLoop.Step(0.1f); }

	[Fact]
	public void SectionPlaysToItsEndThenStopsOnceOrLoops()
	{
		Scene.Fresh();
		var clip = Clip("Cat");
		var walk = Section(clip, 5, 10);
		int stopped = 0, stopEvents = 0;
		walk.OnStoppedPlaying.Subscribe(_ => stopped++);
		walk.onStopEvent += () => stopEvents++;
		PlayerLoop.Step(0.1f);
		walk.Play();
		// From frame 5, five frames reach frame 10, the section's last, and it is still playing.
		Frames(5);
		Assert.True(walk.isPlaying);
		Assert.Equal(10, clip.currentFrame);
		// The step past frame 10 ends the unlooped section; the clip stops and shows the section
		// start, 5.
		Frames(1);
		Assert.False(walk.isPlaying);
		Assert.False(clip.isPlaying);
		Assert.Equal(5, clip.frameShown);
		Assert.Equal(1, stopped);
		// The observable and the C# event each fire exactly once per stop.
		Assert.Equal(1, stopEvents);

		walk.loop = true;
		walk.Play();
		var shown = new List<int>();
		for (int i = 0; i < 14; i++) { Frames(1); shown.Add(clip.frameShown); }
		Assert.True(walk.isPlaying);
		// Looping plays 6 to 10 and wraps to 5, so 14 frames give two full passes plus three.
		Assert.Equal(new[] { 6, 7, 8, 9, 10, 5, 6, 7, 8, 9, 10, 5, 6, 7 }, shown);
		// A looping section never stops, so the count stays at the earlier 1.
		Assert.Equal(1, stopped);
	}

	[Fact]
	public void ASecondElementTakingTheClipStopsTheFirst()
	{
		Scene.Fresh();
		var clip = Clip("Cat");
		var idle = Section(clip, 0, 9);
		var sing = Section(clip, 10, 19);
		idle.loop = true;
		int idleStops = 0;
		idle.OnStoppedPlaying.Subscribe(_ => idleStops++);
		PlayerLoop.Step(0.1f);
		idle.Play();
		Frames(3);
		// Playing a second element on the same clip stops the first and raises its stop once.
		sing.Play();
		Assert.False(idle.isPlaying);
		Assert.Equal(1, idleStops);
		Assert.Same(sing, clip.elementCurrentlyControlling);
		Frames(2);
		// sing starts at frame 10, so two frames give 12.
		Assert.Equal(12, clip.currentFrame);
	}

	[Fact]
	public void StopRewindsClampsOrPausesAndHideTurnsTheClipOff()
	{
		Scene.Fresh();
		var clip = Clip("Bubble");
		var pop = clip.gameObject.AddComponent<AfterEffectElement>();
		int stopEvents = 0;
		pop.onStopEvent += () => stopEvents++;
		PlayerLoop.Step(0.1f);

		// By default, Stop rewinds to frame 0.
		pop.Play(); Frames(4); pop.Stop();
		Assert.Equal(0, clip.currentFrame);
		pop.clampOnEnd = true;
		// clampOnEnd makes Stop jump to the last frame, 29 of 0–29.
		pop.Play(); Frames(4); pop.Stop();
		Assert.Equal(29, clip.currentFrame);
		pop.pauseOnStop = true;
		// pauseOnStop keeps the 4 frames played and leaves the clip halted.
		pop.Play(); Frames(4); pop.Stop();
		Assert.Equal(4, clip.currentFrame);
		Assert.False(clip.isPlaying);
		Assert.Equal(3, stopEvents);

		// 30 frames from 0 pass frame 29 and wrap, which ends an unlooped element.
		pop.Play(); Frames(30);
		Assert.False(pop.isPlaying); // not looping: the wrap past the last frame ends it
		pop.Play();
		// Hide stops the element and switches off the clip's object.
		pop.Hide();
		Assert.False(pop.isPlaying);
		Assert.False(clip.gameObject.activeSelf);
	}

	[Fact]
	public void AnElementMadeInCodeForAClipPlaysItsSectionAndClampsAtTheEnd()
	{
		Scene.Fresh();
		var clip = Clip("Wave");
		// The section is 5–29; 30 frames are more than the 24 needed, so it ends clamped on 29.
		var wave = AfterEffectElement.CreateNew("Wave", clip, 5, 29);
		PlayerLoop.Step(0.1f);
		wave.Play();
		Frames(30);
		Assert.False(wave.isPlaying);
		Assert.Equal(29, clip.currentFrame);
	}

	[Fact]
	public void SequencePlaysItsElementsInTurnAndStopsAfterTheLast()
	{
		Scene.Fresh();
		// Two three-frame sections, 0–2, on separate clips.
		var jumpIn = Section(Clip("JumpIn"), 0, 2);
		var jumpOut = Section(Clip("JumpOut"), 0, 2);
		var jump = Scene.Add<Sequence>("Jump");
		jump.elements = new List<Element> { jumpIn, jumpOut };
		int stops = 0;
		jump.OnStoppedPlaying.Subscribe(_ => stops++);
		PlayerLoop.Step(0.1f);
		jump.Play();
		Assert.True(jumpIn.isPlaying);
		Assert.False(jumpOut.isPlaying);
		// After four frames jumpIn has passed frame 2 and handed over to jumpOut.
		Frames(4);
		Assert.True(jumpOut.isPlaying);
		Assert.True(jump.IsPlaying);
		// Four more frames end jumpOut, and the sequence stops with one notification.
		Frames(4);
		Assert.False(jump.IsPlaying);
		Assert.Equal(1, stops);

		jump.loop = true;
		jump.Play();
		Frames(10);
		Assert.True(jump.IsPlaying);
		// Stop on a looping sequence halts whichever element is playing.
		jump.Stop();
		Assert.False(jumpIn.isPlaying || jumpOut.isPlaying);
	}

	[Fact]
	public void ChangeAEParentByFrameUsesTheAlternateParentInsideItsFrames()
	{
		Scene.Fresh();
		// Made with Scene.Clip directly, so this clip plays on start.
		var clip = Scene.Clip("Throw", 30);
		var hand = new GameObject("Hand").transform;
		hand.position = new Vector3(4, 2, 0);
		var table = new GameObject("Table").transform;
		// The ball starts as a child of the table.
		var ball = Scene.Add<ChangeAEParentByFrame>("Ball", table);
		ball.transform.position = new Vector3(1, 1, 0);
		ball.AEObserved = clip;
		ball.defaultParent = table;
		ball.alternateParent = hand;
		Frames(5);
		// Five frames in, the clip's frame puts the ball under the hand.
		Assert.Same(hand, ball.transform.parent);
		hand.position = new Vector3(8, 2, 0);
		Frames(6);
		Assert.Same(table, ball.transform.parent);
		// Back under the table, the ball is at its starting world position, not where the moved
		// hand carried it.
		Assert.Equal(new Vector3(1, 1, 0), ball.transform.position);
	}

	[Fact]
	public void ForceAEPlanesOnKeepsThePlanesOnForItsTime()
	{
		Scene.Fresh();
		var plane = Scene.Add<MeshRenderer>("Plane");
		var force = Scene.Add<ForceAEPlanesOn>("Force");
		force.aePlanes.Add(plane);
		// One second is ten frames here.
		force.timeToForce = 1f;
		PlayerLoop.Step(0.1f);
		force.Play();
		plane.enabled = false;
		Frames(5);
		// Five frames into the forced time, the plane switched off after Play is on again.
		Assert.True(plane.enabled);
		Frames(6);
		plane.enabled = false;
		Frames(2);
		// After eleven frames the second has run out, and switching the plane off sticks.
		Assert.False(plane.enabled);
	}

	[Fact]
	public void PlayAnimStageredStartsItsClipsOneAfterAnother()
	{
		Scene.Fresh();
		var clips = new List<AfterEffectAnimation> { Clip("A"), Clip("B"), Clip("C") };
		var stagger = Scene.Add<PlayAnimStagered>("Birds");
		stagger.animList = new List<AfterEffectAnimation>(clips);
		PlayerLoop.Step(0.1f);
		// The first clip starts on the first frame and the rest wait their turn.
		Assert.True(clips[0].isPlaying);
		Assert.False(clips[1].isPlaying);
		PlayerLoop.Run(2f, 0.1f);
		Assert.True(clips[1].isPlaying);
		PlayerLoop.Run(2f, 0.1f);
		Assert.True(clips[2].isPlaying);
		// Each clip leaves the list when it starts, so the list is empty after all three.
		Assert.Empty(stagger.animList);
	}
}
