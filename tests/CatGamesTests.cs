/*
 * Plays each mini-game on the Game page of a three-page main scene and drives it with SendMessage
 * taps, collision and trigger messages, simulated mouse input and fixed-step runs of the player
 * loop. Play builds the scene, fills the Game page through a callback, lets the title settle, then
 * turns Forward. Revisit turns Forward and Back so the page is built again, which is why the tests
 * find their views anew with FindObjectOfType after it. Four of the six tests play two rounds, the
 * second after a revisit, and end each round by invoking the try-again button, then check that the
 * game has been reset.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using boots;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using Object = UnityEngine.Object;

// The uFrame mini-games, each played as a child plays it on its page in the main scene: taps, frames, the
// try-again screen's button, a second round after coming back to the page, and the menu opened and closed mid-game.
public class CatGamesTests
{
	// The example's main scene, opened on "Title" and turned Forward to the game's page: the scene-select
	// screen loads the page prefab, starts it, and then lets the Menu button open the menu.
	static MainSceneObjects Play(Action<Transform> page)
	{
		Scene.Fresh();
		// A fixed seed makes the random choices in the games repeat on every run.
		UnityEngine.Random.InitState(7);
		// Pages are declared in order before Build, and the callback fills only the Game page's
		// transform.
		MainSceneObjects.Page("Title");
		page(MainSceneObjects.Page("Game").transform);
		MainSceneObjects.Page("End");
		var s = MainSceneObjects.Build(new[] { "Title", "Game", "End" });
		// Three seconds of 0.1-second frames let the title page settle before the first turn.
		Run(3f);
		Turn(s.forward);
		return s;
	}

	static void Turn(Component button)
	{
		button.SendMessage("OnMouseDown");
		// 3.5 seconds lets the page turn finish before the caller checks the new page.
		Run(3.5f);
	}

	// Forward away from the game's page and Back: the page is made anew from its prefab.
	static void Revisit(MainSceneObjects s)
	{
		Turn(s.forward);
		Turn(s.back);
	}

	/// <summary>
	/// The games show this screen some time after they end, not at once, so the tests poll it after
	/// runs of the loop.
	/// </summary>
	static bool TryAgainShown(MainSceneObjects s) => s.tryAgain.MenuScreen.Shown;

	static void OpenMenu(MainSceneObjects s)
	{
		// The menu opens on OnMouseUp, while the game objects in these tests react to OnMouseDown.
		s.menu.SendMessage("OnMouseUp");
		Assert.True(s.mainScene.UIRoot.MenuOpen);
	}

	// An After Effects clip played as an element (the clip set in the inspector): frames/10 seconds long.
	static AfterEffectElement Anim(string name, Transform parent, int frames = 10)
	{
		var clip = Scene.Clip(name, frames, parent);
		var element = clip.gameObject.AddComponent<AfterEffectElement>();
		element.afterAffectAnim = clip;
		return element;
	}

	/// <summary>
	/// Advances game time in 0.1-second frames, so Run(1.5f) is 15 frames.
	/// </summary>
	static void Run(float seconds) => PlayerLoop.Run(seconds, 0.1f);

	[Fact]
	public void FindTheCats_TappedCatsWalkAndAreFound_AllFoundSingAndWin_TryAgainResetsThem()
	{
		var s = Play(page =>
		{
			var master = Scene.Add<MasterCatView>("MasterCat", page);
			// With _CatSceneFirst set, the test expects the master's Cat list to equal the
			// CatViews already placed under it.
			master._CatSceneFirst = true;
			for (int i = 0; i < 2; i++)
			{
				var cat = Scene.Add<CatView>("Cat" + i, master.transform);
				cat.gameObject.AddComponent<BoxCollider2D>();
				cat.walkAnim = Anim("Walk" + i, cat.transform);
				// The 30-frame sing clip lasts three seconds, longer than the waits that check it
				// is still playing.
				cat.singAnim = Anim("Sing" + i, cat.transform, 30);
				if (i == 1) cat.walkAnimPt2 = Anim("WalkOn" + i, cat.transform, 4);	// a walk in two parts
			}
		});
		var masterCat = s.mainScene.MasterCat;
		for (int round = 1; round <= 2; round++)
		{
			if (round == 2) Revisit(s);
			var cats = Object.FindObjectsOfType<CatView>();
			// The views' models must be the master's cats, in the order FindObjectsOfType returns
			// the views.
			Assert.Equal(cats.Select(c => c.Cat), masterCat.Cat);
			Assert.IsType<Playing>(masterCat.gameState);
			cats[0].SendMessage("OnMouseDown");
			Assert.IsType<Walk>(cats[0].Cat.State);
			Assert.True(cats[0].walkAnim.isPlaying);
			// The walk clip is one second long. After 0.5 s here and 1 s below, cat 0 has finished
			// and is marked played, while cat 1, never tapped, is not.
			Run(0.5f);
			if (round == 2)
			{
				// Opening the menu mid-walk moves the game into MenuOpen. Once the menu is hidden,
				// the walk must still finish within the same 1.5 seconds.
				OpenMenu(s);
				Assert.IsType<MenuOpen>(masterCat.gameState);
				s.uiRoot.ExecuteHideMenu();
			}
			Run(1f);
			Assert.True(cats[0].Cat.played);
			Assert.False(cats[1].Cat.played);
			cats[1].SendMessage("OnMouseDown");
			// Cat 1 walks in two parts (1 s, then 0.4 s), so 1.5 seconds covers both. Once every
			// cat has played, all of them sing.
			Run(1.5f);
			Assert.All(cats, c => { Assert.IsType<Sing>(c.Cat.State); Assert.True(c.singAnim.isPlaying); });
			// The result screen waits for the singing: it is hidden while the cats sing and shown
			// two seconds later.
			Assert.False(TryAgainShown(s));
			Run(2f);
			Assert.True(TryAgainShown(s));
			if (round == 1) Assert.IsType<Win>(masterCat.gameState);

			// onClick.Invoke runs the button's listeners as a click would. Try-again must hide the
			// screen and return every cat to Idle and unplayed.
			s.tryAgainButton.onClick.Invoke();
			Assert.False(TryAgainShown(s));
			Assert.All(cats, c => { Assert.IsType<Idle>(c.Cat.State); Assert.False(c.Cat.played); });
			if (round == 1) Assert.IsType<Playing>(masterCat.gameState);
		}
	}

	[Fact]
	public void ADayWithTheCat_TappedItemsPressAndPlay_AllPressedWin_TryAgainUnpresses()
	{
		var s = Play(page =>
		{
			var day = Scene.Add<CatDayRootView>("CatDay", page);
			// With _MenuItemsSceneFirst set, the root is expected to hold the three items placed
			// under it, as checked below.
			day._MenuItemsSceneFirst = true;
			foreach (var name in new[] { "Breakfast", "Walk", "Sleep" })
			{
				var item = Scene.Add<CatDayMenuItemView>(name, day.transform);
				// The sprite renderer and collider are what a press changes: the test expects the
				// colour set to pressedCollor and the collider disabled.
				item.gameObject.AddComponent<SpriteRenderer>();
				item.gameObject.AddComponent<BoxCollider2D>();
				item.animation = Anim(name + "Anim", item.transform);
				item.idleAnim = Anim(name + "Idle", item.transform, 30);
				item.pressedCollor = Color.gray;
			}
		});
		for (int round = 1; round <= 2; round++)
		{
			if (round == 2) Revisit(s);
			var items = Object.FindObjectsOfType<CatDayMenuItemView>();
			// Three items must be registered with the root, also after the page is rebuilt.
			Assert.Equal(3, s.mainScene.CatDayRoot.MenuItems.Count);
			foreach (var item in items)
			{
				// The try-again screen must stay hidden until the last item is pressed.
				Assert.False(TryAgainShown(s));
				item.SendMessage("OnMouseDown");
				Assert.True(item.CatDayMenuItem.Pressed);
				Assert.False(item.GetComponent<BoxCollider2D>().enabled);
				Assert.Equal(Color.gray, item.GetComponent<SpriteRenderer>().color);
				Assert.True(item.animation.isPlaying);
				// In round 2 the menu is opened and hidden while the first item's one-second
				// animation plays.
				if (round == 2 && item == items[0])
				{
					OpenMenu(s);
					s.uiRoot.ExecuteHideMenu();
				}
				// 1.2 seconds outlasts the 10-frame press clip, after which the 30-frame idle clip
				// must be playing.
				Run(1.2f);
				Assert.True(item.idleAnim.isPlaying);
			}
			Assert.True(TryAgainShown(s));
			Assert.Equal("Spent a day with the cat!", s.tryAgain.messageText.text);

			s.tryAgainButton.onClick.Invoke();
			Assert.False(TryAgainShown(s));
			// Try-again unpresses every item and turns its collider back on.
			Assert.All(items, i => { Assert.False(i.CatDayMenuItem.Pressed); Assert.True(i.GetComponent<BoxCollider2D>().enabled); });
		}
	}

	[Fact]
	public void JumpingCat_ClickJumpsGatherablesScoreInstaKillTakesALife_NoLivesLeftShowsTheScore_TryAgainRestarts_TheEndZoneWins()
	{
		var bar = new List<GameObject>();
		var s = Play(page =>
		{
			var root = Scene.Add<JumpCatRootView>("JumpCatRoot", page);
			// The lives view gets the same Identifier below, and the test then expects its bar to
			// follow the root's Lives.
			root.Identifier = "GCRoot";
			// Two lives: the inner loop below loses one on each pass, from 2 down to 0.
			root._Lives = 2;
			root._GatherablesSceneFirst = true;
			var cat = Scene.Add<JumpCatView>("Cat", root.transform);
			cat.Identifier = "Player";
			cat._Speed = 5;
			cat.gameObject.AddComponent<Rigidbody2D>();
			cat.gameObject.AddComponent<BoxCollider2D>();
			// The camera is added under the cat, but each round expects it under the cat's
			// grandparent, with FollowTarget set to the player model.
			var cam = Scene.Add<CameraFollowView>("Camera", cat.transform);
			cam.target = cat.gameObject;
			cam._Dampening = 10;
			var fish = Scene.Add<GatherableView>("Fish", root.transform);
			fish._scoreValue = 10;
			fish.gameObject.AddComponent<BoxCollider2D>();
			Scene.Add<Ground>("Ground", page).gameObject.AddComponent<BoxCollider2D>();
			// The pit and the end zone are triggers and are reached through OnTriggerEnter2D. The
			// ground is a solid collider and is reached through OnCollisionEnter2D.
			var pit = Scene.Add<InstaKill>("Pit", page).gameObject.AddComponent<BoxCollider2D>();
			pit.isTrigger = true;
			Scene.Add<EndZone>("End", page).gameObject.AddComponent<BoxCollider2D>().isTrigger = true;
			var lives = Scene.Add<JumpCatLivesView>("Lives", page);
			lives.Identifier = "GCRoot";
			lives._Lives = 2;
			// Three bar objects for two lives, so the third must stay inactive.
			for (int i = 0; i < 3; i++) bar.Add(new GameObject("Life" + i));
			lives.barList = bar;
		});
		var game = Object.FindObjectOfType<JumpCatRootView>().JumpCatRoot;
		for (int round = 1; round <= 2; round++)
		{
			if (round == 2) Revisit(s);
			var cat = Object.FindObjectOfType<JumpCatView>();
			var cam = Object.FindObjectOfType<CameraFollowView>();
			var fish = Object.FindObjectOfType<GatherableView>();
			var ground = Object.FindObjectOfType<Ground>().GetComponent<Collider2D>();
			var pit = Object.FindObjectOfType<InstaKill>().GetComponent<Collider2D>();
			var player = cat.JumpCat;
			var body = cat.GetComponent<Rigidbody2D>();
			Assert.Same(player, game.Player);
			Assert.Same(player, s.mainScene.CameraFollow.FollowTarget);
			Assert.Same(cat.transform.parent.parent, cam.transform.parent);
			for (int life = 2; life > 0; life--)
			{
				Assert.Equal(life, game.Lives);
				Assert.Equal(life, bar.Count(b => b.activeSelf));
				Assert.IsType<CatStationary>(player.ActionState);
				// Holding the mouse button for one frame makes a stationary cat jump: it goes
				// InAir with upward velocity.
				Input.SetMouseButton(0, true);
				PlayerLoop.Step(0.1f);
				Input.SetMouseButton(0, false);
				Assert.IsType<InAir>(player.ActionState);
				Assert.True(body.velocity.y > 0);
				// Landing on the ground turns the jump into Running, and the next frame gives the
				// cat forward velocity.
				cat.SendMessage("OnCollisionEnter2D", new Collision2D(ground));
				Assert.IsType<Running>(player.ActionState);
				PlayerLoop.Step(0.1f);
				Assert.True(body.velocity.x > 0);
				if (life == 2)
				{
					// The fish is collected only on the first life: the score goes to 10 and the
					// fish is hidden for the rest of the round.
					cat.SendMessage("OnCollisionEnter2D", new Collision2D(fish.GetComponent<Collider2D>()));
					Assert.Equal(10, game.Score);
					Assert.False(fish.gameObject.activeSelf);
				}
				if (round == 2 && life == 1)
				{
					OpenMenu(s);
					s.uiRoot.ExecuteHideMenu();
					Assert.IsType<Running>(player.ActionState);
				}
				// The cat runs on, further than the Dampening; the camera follows it.
				cat.transform.position = new Vector3(15, 1, 0);
				Run(1f);
				// The cat is moved 15 units away, and one second at _Dampening 10 brings the
				// camera within one unit of it.
				Assert.True(Vector3.Distance(cam.transform.position, cat.transform.position) < 1f);
				cat.SendMessage("OnTriggerEnter2D", pit);
				Assert.IsType<Dead>(player.ActionState);
				// The pit kills the cat and takes one life at once.
				Assert.Equal(life - 1, game.Lives);
				var camAt = cam.transform.position;
				Run(1f);
				// While the cat is dead, the camera holds still.
				Assert.Equal(camAt, cam.transform.position);
				// After 2.2 seconds, a cat with lives left is back at the origin and the result
				// screen stays hidden. With no lives left, the screen shows instead.
				Run(1.2f);
				Assert.Equal(life > 1, !TryAgainShown(s));
				if (life > 1) Assert.Equal(Vector3.zero, cat.transform.position);
			}
			Assert.Equal("Better Luck next Time! Score: 10", s.tryAgain.messageText.text);
			Assert.IsType<Dead>(player.ActionState);

			s.tryAgainButton.onClick.Invoke();
			Assert.False(TryAgainShown(s));
			// Try-again restores two lives, a score of zero, the fish and the cat at the origin.
			Assert.Equal(new[] { 2, 0 }, new[] { game.Lives, game.Score });
			Assert.True(fish.gameObject.activeSelf);
			Assert.Equal(Vector3.zero, cat.transform.position);
		}
		// The cat reaches the end zone: the game is won, once.
		var wins = 0;
		game.GameWin.Subscribe(_ => wins++);
		Object.FindObjectOfType<JumpCatView>().SendMessage("OnTriggerEnter2D", Object.FindObjectOfType<EndZone>().GetComponent<Collider2D>());
		// A single end-zone trigger raises exactly one GameWin event.
		Assert.Equal(1, wins);
		Assert.True(TryAgainShown(s));
	}

	// The catch-the-rabbits page: the field (a rabbit, or hog, prefab and two holes) and the bubbles bar.
	static MainSceneObjects RabbitField(List<GameObject> bar, bool hog = false)
	{
		return Play(page =>
		{
			// The prefab is kept inactive as the template the field spawns from. It is registered
			// under Resources as Rabbit and listed in prefabList.
			var prefab = new GameObject("Rabbit");
			prefab.SetActive(false);
			var rabbit = prefab.AddComponent<CatchableView>();
			rabbit._IsHog = hog;
			prefab.AddComponent<BoxCollider2D>();
			rabbit.moveToGeo = new GameObject("Target").transform;
			rabbit.moveToGeo.SetParent(prefab.transform, false);
			// moveToGeo sits 3 units to the left of the rabbit, in the rabbit's local space.
			rabbit.moveToGeo.localPosition = new Vector3(-3, 0, 0);
			var run = Anim("Run", prefab.transform);
			run.loop = true;
			rabbit.runAnim = run;
			rabbit.bubbleAnim = Anim("Bubble", prefab.transform);
			Resources.Register("Rabbit", prefab);
			var field = Scene.Add<CatchRabbitsView>("Field", page);
			field.Identifier = "GRoot";
			// Seven bubbles, one per bar object added below. The tests expect the count of active
			// bar objects to follow the game's Bubbles.
			field._Bubbles = 7;
			field._SpeedOfNextSpawn = 0.25f;
			field._SpawnPointsSceneFirst = true;
			field.prefabList.Add(prefab);
			foreach (var x in new[] { -5, 5 })
			{
				var hole = Scene.Add<CatchableSpawnPointView>("Hole", field.transform);
				hole.transform.position = new Vector3(x, 0, 0);
				// Each hole sends rabbits towards the other: the hole at x = -5 runs them Right,
				// the one at x = 5 runs them Left.
				hole._SendDirection = x < 0 ? RunDirection.Right : RunDirection.Left;
			}
			var bubbles = Scene.Add<BaseImageBar>("Bubbles", page);
			bubbles.Identifier = "GRoot";
			bubbles._BindCaught = false;
			for (int i = 0; i < 7; i++) bar.Add(new GameObject("Bubble" + i));
			bubbles.barImages = bar;
		});
	}

	/// <summary>
	/// Rabbits whose colliders are still enabled, i.e. the ones a tap can still reach.
	/// </summary>
	static IEnumerable<CatchableView> Running() =>
		Object.FindObjectsOfType<CatchableView>().Where(r => r.GetComponent<BoxCollider2D>().enabled);

	[Fact]
	public void CatchTheRabbits_RabbitsSpawnAndRun_TapsCatchThem_EnoughCaughtWins_TooManyEscapedLoses_TryAgainPlaysOn()
	{
		var bar = new List<GameObject>();
		var s = RabbitField(bar);
		var game = Object.FindObjectOfType<CatchRabbitsView>().CatchRabbits;
		var holes = new HashSet<float>();
		// Records the x of each rabbit model added, so the test's end can check that both holes
		// were used.
		game.Rabbits.CollectionChanged += a => { if (a.NewItems != null) foreach (CatchableViewModel r in a.NewItems) holes.Add(r.position.x); };
		for (int round = 1; round <= 2; round++)
		{
			if (round == 2) Revisit(s);
			Assert.Equal(7, bar.Count(b => b.activeSelf));
			string message;
			if (round == 1)
			{
				// Every rabbit is tapped as it comes out: the fifth caught wins.
				for (int i = 0; i < 10 && game.Caught < 5; i++)
				{
					// Exactly one rabbit must be running at each tap, and each tap plus one second
					// of play catches one.
					Assert.Single(Running()).SendMessage("OnMouseDown");
					Run(1f);
				}
				Assert.Equal(5, game.Caught);
				// Five taps cost five of the seven bubbles, leaving two bar objects active.
				Assert.Equal(2, bar.Count(b => b.activeSelf));
				message = "You Win!";
			}
			else
			{
				// Back on the page, nothing is tapped: the rabbits run off, and the fifth to escape loses the round.
				Assert.NotEmpty(Running());
				// Stop holds a rabbit where it is; Resume runs it on.
				var rabbit = Running().First();
				rabbit.ExecuteStop();
				var at = rabbit.transform.position;
				Run(0.5f);
				Assert.Equal(at, rabbit.transform.position);
				rabbit.ExecuteResume();
				Run(0.5f);
				Assert.NotEqual(at, rabbit.transform.position);
				OpenMenu(s);
				s.uiRoot.ExecuteHideMenu();
				// Twelve seconds without taps let rabbits escape until RabbitsSeen reaches 5.
				Run(12f);
				Assert.Equal(5, game.RabbitsSeen);
				message = "You missed too many rabbits";
			}
			// After a win or a loss, no rabbit model remains and none is running.
			Assert.Empty(game.Rabbits);
			Assert.Empty(Running());
			Assert.False(TryAgainShown(s));
			// The result screen appears only after 17 more seconds.
			Run(17f);
			Assert.True(TryAgainShown(s));
			Assert.Equal(message, s.tryAgain.messageText.text);

			s.tryAgainButton.onClick.Invoke();
			Assert.False(TryAgainShown(s));
			// Try-again zeroes Caught and RabbitsSeen and refills the seven bubbles.
			Assert.Equal(new[] { 0, 7, 0 }, new[] { game.Caught, game.Bubbles, game.RabbitsSeen });
			Assert.IsType<Playing>(game.State);
		}
		// Across both rounds, rabbits came out of both holes.
		Assert.Equal(new[] { -5f, 5f }, holes.OrderBy(x => x));
	}

	[Fact]
	public void CatchTheRabbits_EveryTapCostsABubble_HogsNeitherCountCaughtNorEscaped_NoBubblesLeftLoses()
	{
		var bar = new List<GameObject>();
		var s = RabbitField(bar, hog: true);
		var game = Object.FindObjectOfType<CatchRabbitsView>().CatchRabbits;
		// Half a second lets the first hog spawn before the taps start.
		Run(0.5f);
		// Up to 12 taps, one a second, until the seven bubbles are spent. Hogs add nothing to
		// Caught or RabbitsSeen.
		for (int i = 0; i < 12 && game.Bubbles > 0; i++)
		{
			Run(1f);
			Running().First().SendMessage("OnMouseDown");
		}
		Assert.Equal(new[] { 0, 0, 0 }, new[] { game.Caught, game.Bubbles, game.RabbitsSeen });
		Assert.Equal(0, bar.Count(b => b.activeSelf));
		// Louse is the state the game is expected in once the bubbles run out.
		Assert.IsType<Louse>(game.State);
		Run(17f);
		Assert.Equal("You used all your bubbles", s.tryAgain.messageText.text);
	}

	[Fact]
	public void ClothingMenu_CategoryButtonsShowACategoryAndBackTheRoot_ToggleShowsOrHidesOnlyItsPairsItem()
	{
		var s = Play(page =>
		{
			var m = Scene.Add<ClothingMenuControlView>("ClothingMenu", page);
			// Makes an empty child object with the given name. Its activeSelf is what Shown reads.
			GameObject Part(string name, Transform parent) { var part = new GameObject(name); part.transform.SetParent(parent, false); return part; }
			(m.head, m.chest, m.legs, m.feet, m.root, m.back) = (Part("Head", m.transform), Part("Chest", m.transform),
				Part("Legs", m.transform), Part("Feet", m.transform), Part("Root", m.transform), Part("Back", m.transform));
			foreach (var name in new[] { "Hat", "Boots" })
			{
				var pair = Scene.Add<ClothingActivationPairView>(name, page);
				pair.Identifier = name;
				pair.item = Part(name + "Item", pair.transform);
			}
		});
		var menu = Object.FindObjectOfType<ClothingMenuControlView>();
		var buttons = new Dictionary<string, Button>();
		// Wires each button's onClick to the menu's matching Execute command, so Tap below goes
		// through the button.
		foreach (var (name, tap) in new (string, UnityEngine.Events.UnityAction)[] { ("Head", menu.ExecuteHead), ("Chest", menu.ExecuteChest),
			("Legs", menu.ExecuteLegs), ("Feet", menu.ExecuteFeet), ("Back", menu.ExecuteBack) })
			(buttons[name] = Scene.Add<Button>(name, menu.transform)).onClick.AddListener(tap);
		void Tap(string name) => buttons[name].onClick.Invoke();
		// Comma-joined names of the active parts, in head, chest, legs, feet, root, back order,
		// e.g. Root,Back at the start.
		string Shown() => string.Join(",", new[] { menu.head, menu.chest, menu.legs, menu.feet, menu.root, menu.back }.Where(p => p.activeSelf).Select(p => p.name));
		Assert.Same(s.mainScene.ClothingMenuControl, menu.ClothingMenuControl);
		Assert.Equal("Root,Back", Shown());
		foreach (var category in new[] { "Head", "Chest", "Legs", "Feet" })
		{
			Tap(category);
			// A second category tap straight after the first changes nothing: the state and the
			// shown parts stay on the first category.
			Tap(category == "Head" ? "Feet" : "Head");
			Assert.Equal(category, menu.ClothingMenuControl.State.Name);
			Assert.Equal(category + ",Back", Shown());
			if (category == "Legs")
			{
				OpenMenu(s);
				s.uiRoot.ExecuteHideMenu();
			}
			// Back returns to Root from any category.
			Tap("Back");
			Assert.IsType<Root>(menu.ClothingMenuControl.State);
			Assert.Equal("Root,Back", Shown());
		}
		// The Hat's toggle, before and after coming back to the page: only the hat shows and hides.
		for (int round = 1; round <= 2; round++)
		{
			if (round == 2) Revisit(s);
			// Objects rebuilt from the page prefab carry a (Clone) suffix, so it is dropped to key
			// the pairs by their set names.
			var pairs = Object.FindObjectsOfType<ClothingActivationPairView>().ToDictionary(p => p.name.Replace("(Clone)", ""));
			// The hat item starts hidden in round 1 and shown in round 2, so round 1's toggle
			// carries over the page rebuild. The boots item never changes.
			Assert.Equal(new[] { round == 2, false }, new[] { pairs["Hat"].item.activeSelf, pairs["Boots"].item.activeSelf });
			pairs["Hat"].ExecuteToggle();
			// Toggling the Hat leaves the Boots pair in its Heads state.
			Assert.IsType<Heads>(pairs["Boots"].ClothingActivationPair.State);
			Assert.Equal(new[] { round == 1, false }, new[] { pairs["Hat"].item.activeSelf, pairs["Boots"].item.activeSelf });
		}
	}
}
