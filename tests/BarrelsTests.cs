/*
 * Drives the barrels game through whole rounds by stepping the player loop in 0.05-second frames
 * and checking the manager's state and the sequences played after each phase. Build makes a fresh
 * scene with a seeded random, a manager, a reset button and three barrels, and every sequence it
 * creates records its name in the shared played list when it stops. Each round calls WatchTheMix,
 * Tap and TapReset in that order. Each of these waits for the manager's next state, and Tap and
 * TapReset clear played, so the list mostly holds the current phase's sequences.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BarrelsGame;
using UnityEngine;
using Xunit;
using Random = UnityEngine.Random;

// The barrels game played round after round: watch the prize, follow the mix, tap a barrel, tap reset.
public class BarrelsTests
{
	/// <summary>
	/// Names of sequences in the order they stopped playing. The subscriptions made in Seq fill it,
	/// and Tap and TapReset clear it.
	/// </summary>
	readonly List<string> played = new List<string>();

	Sequence Seq(string name)
	{
		var s = Scene.Add<Sequence>(name);
		s.OnStoppedPlaying.Subscribe(_ => played.Add(name));
		return s;
	}

	BarrelsGameManager Build()
	{
		Scene.Fresh();
		// A fixed seed makes the target choice and the mix repeat the same way on every run.
		Random.InitState(29);
		var m = Scene.Add<BarrelsGameManager>("Barrels");
		m.resetButtonAnimSequence = Seq("ResetAnim");
		m.lossSoundSequence = Seq("LossSound");
		var reset = Scene.Add<RemoteSpinnerActivator>("ResetButton");
		reset.sequenceToPlayIfActive = m.resetButtonAnimSequence;
		reset.gameObject.AddComponent<GenericGameEventButton>();
		m.resetButtonToDisable = reset.gameObject;
		for (int i = 0; i < 3; i++)
		{
			var b = Scene.Add<Barrel>("Barrel" + i);
			// Spreads the barrels apart, e.g. barrel 1 sits at (4, 2, 0), so no two share a
			// position.
			b.transform.position = new Vector3(i * 4f, i % 2 * 2f, 0);
			b.upSequence = Seq("Up" + i);
			b.downSequence = Seq("Down" + i);
			m.allBarrelSets.Add(new BarrelSet { barrel = b, showSequence = Seq("Show" + i), victorySequence = Seq("Victory" + i) });
		}
		return m;
	}

	static int Index(BarrelsGameManager m, BarrelSet set) => m.allBarrelSets.IndexOf(set);

	// From the start of a round to the tap: the target lifts and comes down, the barrels mix.
	void WatchTheMix(BarrelsGameManager m, int barrelsInPlay)
	{
		var spotOf = new Dictionary<Barrel, Spot>();
		int moves = 0;
		// Caps the wait at 300 frames (15 seconds of game time), so a stuck state fails the assert
		// below instead of looping forever.
		for (int i = 0; i < 300 && !(m.state.State is WaitingForUserChoiceState); i++)
		{
			PlayerLoop.Step(0.05f);
			foreach (var s in m.barrelSets)
			{
				// Counts a move on each frame where a barrel's spot differs from its spot on the
				// frame before. The first frame only records the spots.
				if (spotOf.TryGetValue(s.barrel, out var was) && was != s.barrel.spot) moves++;
				spotOf[s.barrel] = s.barrel.spot;
			}
		}
		Assert.IsType<WaitingForUserChoiceState>(m.state.State);
		int t = Index(m, m.targetSet);
		// ResetAnim is left out because the reset button's animation can stop during the mix,
		// after TapReset has cleared the list.
		Assert.Equal(new[] { "Up" + t, "Down" + t }, played.Where(p => p != "ResetAnim"));
		Assert.Equal(barrelsInPlay, m.barrelSets.Count);
		Assert.Equal(barrelsInPlay, m.allBarrelSets.Count(s => s.barrel.gameObject.activeSelf));
		// Two spot changes are expected per mix, e.g. timesToMixBarrels = 5 gives 10.
		Assert.Equal(2 * m.timesToMixBarrels, moves);
		Assert.All(m.barrelSets, s => Assert.Equal(s.barrel.spot.position, s.barrel.transform.position));
		Assert.Equal(m.barrelSets.Count, m.barrelSets.Select(s => s.barrel.spot).Distinct().Count());
	}

	void Tap(BarrelsGameManager m, BarrelSet set)
	{
		played.Clear();
		set.barrel.SendMessage("OnMouseDown");
		for (int i = 0; i < 300 && !(m.state.State is WaitingForNextRoundState); i++) PlayerLoop.Step(0.05f);
		Assert.True(m.resetButtonToDisable.activeSelf);
	}

	void TapReset(BarrelsGameManager m)
	{
		played.Clear();
		m.resetButtonToDisable.SendMessage("OnMouseDown");
		PlayerLoop.Step(0.05f);
		Assert.False(m.resetButtonToDisable.activeSelf);
	}

	// Three barrels: the first round plays two of them, the rounds after a win all three.
	[Fact]
	public void ThreeRoundsWinLoseWin()
	{
		var m = Build();
		WatchTheMix(m, 2);
		int t = Index(m, m.targetSet);
		Tap(m, m.targetSet);
		// Only two barrels play in the first round, so the other barrel's index is 1 - t. With
		// target 0, barrel 1 is shown after the victory.
		Assert.Equal(new[] { "Victory" + t, "Show" + (1 - t) }, played.Take(2));
		Assert.Equal(1, m.difficultyLevel);
		TapReset(m);

		WatchTheMix(m, 3);
		t = Index(m, m.targetSet);
		var wrong = m.barrelSets.First(s => s != m.targetSet);
		Tap(m, wrong);
		// A wrong tap shows the tapped barrel, plays the loss sound, then shows the target, and
		// the difficulty stays at 1.
		Assert.Equal(new[] { "Show" + Index(m, wrong), "LossSound", "Show" + t }, played);
		Assert.Equal(1, m.difficultyLevel);
		TapReset(m);

		WatchTheMix(m, 3);
		Tap(m, m.targetSet);
		// A second win raises the difficulty to 2, and the next round keeps it.
		Assert.Equal(2, m.difficultyLevel);
		TapReset(m);
		WatchTheMix(m, 3);
		Assert.Equal(2, m.difficultyLevel);
	}
}
