/*
 * Builds the clean-route game the way its editor init would, then plays it frame by frame with a
 * scripted child and checks goat states, score and the reset button. Build ticks init outside play
 * mode. Play adds the inspector wiring (sequences, bad guy, score box, tuning), clones the object
 * as a scene load would, and destroys the edited copy. PlayUntil stands in for both the physics
 * triggers and the taps. Its touched set outlives each call, so an object reported once is not
 * reported again while it stays active, and its seen set records the goat states passed through.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CatlikeCoding.TextBox;
using CleanRouteGame;
using GameBasics;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;
using Random = UnityEngine.Random;

// The clean-route game: built by its editor tool, then played as a child would.
public class CleanRouteTests
{
	/// <summary>
	/// A sprite carrying only a name; the assertions expect objects named from it, e.g. Star gives
	/// ShapeButtons/StarButton and Rock gives Holes/RockHill.
	/// </summary>
	static Sprite S(string name) => new Sprite { name = name };

	// The designer ticks init outside play mode.
	static CleanRouteGameManager Build()
	{
		Scene.Fresh();
		// A fixed seed makes every run spawn the same sequence.
		Random.InitState(7);
		// isPlaying stays false only for the single init frame, then turns true so later steps run
		// as play mode.
		Application.isPlaying = false;
		var m = Scene.Add<CleanRouteGameManager>("CleanRoute");
		m.ResetButton = Scene.Add<GenericGameEventButton>("ResetButton").gameObject;
		foreach (var n in new[] { "Star", "Moon" })
			m.spritePairsToInit.Add(new SpritePairToInit { name = "", buttonSprite = S(n), holeSprite = S(n + "Hole") });
		m.hillSpritesToInit.Add(S("Rock"));
		m.jumpButtonSpriteToInit = S("Jump");
		m.init = true;
		// One frame is enough for the manager to notice init and build its children.
		PlayerLoop.Step(0.05f);
		Application.isPlaying = true;
		return m;
	}

	// The saved scene, laid out and wired in the editor, loaded into play mode.
	static CleanRouteGameManager Play()
	{
		var edit = Build();
		// The Holes parent is laid out at x = 30, unlike its position straight after Build.
		edit.transform.Find("Holes").position = new Vector3(30, 0, 0);
		// Every public Sequence field gets an empty Sequence of its own, so the manager has
		// something to play for each beat.
		foreach (var f in typeof(CleanRouteGameManager).GetFields().Where(f => f.FieldType == typeof(Sequence)))
			f.SetValue(edit, Scene.Add<Sequence>(f.Name));
		edit.badGuy = Scene.Add<BadGuyBehaviour>("BadGuy");
		edit.badGuy.transformToMove = edit.badGuy.transform;
		edit.badGuy.transform.position = new Vector3(-20, 0, 0);
		edit.badGuy.amountNeededToCatchUp = 10f;
		var box = Scene.Add<TextBox>("Score");
		box.styleCollection = new TextStyleCollection { styles = new[] { new TextStyle() } };
		edit.scoreTextBox = box.gameObject.AddComponent<TextBoxController>();
		edit.scoreNeededToWin = 3;
		// With min equal to max, holes come exactly one second apart.
		edit.minTimeBetweenHoles = edit.maxTimeBetweenHoles = 1f;
		edit.extraTimeForVictory = 2f;
		// The clone stands for the loaded scene; destroying the edited copy leaves a single
		// manager running.
		var m = ((GameObject)Object.Instantiate(edit.gameObject)).GetComponent<CleanRouteGameManager>();
		Object.DestroyImmediate(edit.gameObject);
		return m;
	}

	/// <summary>
	/// Not cleared between PlayUntil calls; inactive objects are dropped from it each frame, so a
	/// pooled hole that comes back is reported again.
	/// </summary>
	readonly HashSet<GameObject> touched = new HashSet<GameObject>();
	readonly HashSet<Type> seen = new HashSet<Type>();

	// Frames until the goat is in state T: the host's physics reports what reaches the goat, the child
	// fills the hole in front with its shape and jumps the hill in front, if told to.
	void PlayUntil<T>(CleanRouteGameManager m, bool fill, bool jump)
	{
		seen.Clear();
		var goat = m.goatBehaviour;
		// 1200 frames of 0.05 s caps a run at 60 s; state is null-checked because it may not exist
		// before the first frame.
		for (int i = 0; i < 1200 && !(goat.state?.State is T); i++)
		{
			PlayerLoop.Step(0.05f);
			seen.Add(goat.state.State.GetType());
			touched.RemoveWhere(o => !o.activeSelf);
			// Any active, unreported object up to 4 units ahead of the goat counts as touching it;
			// the list is copied before the messages go out.
			foreach (var o in m.holesObjectPool.objects.Where(o => o.activeSelf && !touched.Contains(o) && o.transform.position.x <= goat.transform.position.x + 4f).ToList())
			{
				touched.Add(o);
				goat.SendMessage("OnTriggerEnter2D", o.GetComponent<Collider2D>());
			}
			// The next thing still needing the child: a hill, or a hole that is still inert
			// (open), nearest first by x.
			var head = m.holesObjectPool.objects.Where(o => o.activeSelf && !touched.Contains(o) && (m.hillObjects.Contains(o) || o.GetComponent<DisableAfterATime>().inert))
				.OrderBy(o => o.transform.position.x).FirstOrDefault();
			if (head == null) continue;
			if (fill && !m.hillObjects.Contains(head)) m.matchPairs.First(p => p.hole == head).button.SendMessage("OnMouseDown");
			// Jumping waits until the hill is under x = 12 and the jump button is showing.
			if (jump && m.hillObjects.Contains(head) && m.jumpButton.activeSelf && head.transform.position.x < 12f) m.jumpButton.SendMessage("OnMouseDown");
		}
		// If 1200 frames pass without reaching T, this assertion fails the test.
		Assert.IsType<T>(goat.state.State);
	}

	[Fact]
	public void InitBuildsButtonsHolesHillsBoundaryGoatAndJumpButton()
	{
		var m = Build();
		Assert.NotNull(m.transform.Find("ShapeButtons/StarButton").GetComponent<ShapeButton>());
		var hole = m.transform.Find("Holes/MoonHole");
		// Without Play's layout, the Holes parent is untouched, so the hole sits at (8, 0, -4).
		Assert.Equal(new Vector3(8, 0, -4), hole.position);
		Assert.True(hole.GetComponent<DisableAfterATime>().inert);
		Assert.Equal(m.transform.Find("Boundary").GetComponent<Boundary>(), hole.GetComponent<WhenOutside>().useBoundary);
		Assert.NotNull(m.transform.Find("Holes/RockHill").GetComponent<JumpObstacle>());
		// Pool order is the pair holes in list order, then the hills.
		Assert.Equal(new[] { "StarHole", "MoonHole", "RockHill" }, m.holesObjectPool.objects.Select(o => o.name));
		Assert.Equal(m.matchPairs[1].button, m.transform.Find("ShapeButtons/MoonButton").GetComponent<ShapeButton>());
		Assert.Equal(new Vector2(8, 15), m.goatBehaviour.GetComponent<BoxCollider2D>().size);
		Assert.NotNull(m.goatBehaviour.GetComponent<JumpSimple>());
		Assert.NotNull(m.jumpButton.GetComponent<JumpButton>());
	}

	[Fact]
	public void TwoRunsTheBadGuyCatchesTheIdleGoatThenResetAndFillingEveryHoleWins()
	{
		var m = Play();
		var score = m.scoreTextBox.GetComponent<TextBox>();
		// With no taps, the open holes reach the goat and knock it down until the bad guy catches
		// up.
		PlayUntil<LossState>(m, fill: false, jump: false);
		Assert.Contains(typeof(HitState), seen);
		Assert.Contains(typeof(GettingUpState), seen);
		Assert.True(m.ResetButton.activeSelf);

		m.ResetButton.SendMessage("OnMouseDown");
		Assert.IsType<RunningState>(m.goatBehaviour.state.State);
		Assert.Equal("0", score.RenderedText);
		Assert.Equal(-20f, m.badGuy.transform.position.x);
		Assert.False(m.ResetButton.activeSelf);

		// The same objects are in play, but now every hole is filled and every hill jumped, so
		// three points end it.
		PlayUntil<VictoryState>(m, fill: true, jump: true);
		Assert.DoesNotContain(typeof(HitState), seen);
		Assert.Contains(typeof(JumpingState), seen);
		Assert.Equal("3", score.RenderedText);
		Assert.True(m.ResetButton.activeSelf);
	}

	[Fact]
	public void AWrongShapeLeavesTheHoleOpenAndItKnocksTheGoatDown()
	{
		var m = Play();
		GameObject hole = null;
		// Stops once some hole is active and the jump button is hidden, i.e. the hole is nearest,
		// not a hill.
		for (int i = 0; i < 200 && (hole == null || m.jumpButton.activeSelf); i++)
		{
			PlayerLoop.Step(0.05f);
			hole = m.holesObjectPool.objects.Where(o => o.activeSelf).OrderBy(o => o.transform.position.x).FirstOrDefault();
		}
		// This button belongs to another hole, so it is the wrong shape for the nearest one.
		m.matchPairs.First(p => p.hole != hole).button.SendMessage("OnMouseDown");
		Assert.True(hole.GetComponent<DisableAfterATime>().inert);
		PlayUntil<HitState>(m, false, false);
	}
}
