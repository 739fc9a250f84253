/*
 * Builds and runs the obstacle game. In edit mode, switching on init creates child objects for
 * shape buttons, holes, hills, the boundary, the goat and the jump button, and fills the pool and
 * match pairs. In play mode it spawns pooled holes and hills at random intervals while the goat
 * runs or jumps, and keeps them in a line in spawn order whose front is nextObject. A matching
 * shape button fills the front hole and scores a point; the jump button shows only when the front
 * is a hill. Reaching scoreNeededToWin starts the goat's victory.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using GameBasics;

namespace CleanRouteGame
{
	/// <summary>
	/// Links a shape button to the hole it fills; InitMatchPairs builds these and
	/// GetMatchPairByButton searches them.
	/// </summary>
	[Serializable]
	public  class ButtonMatchPair
	{
		public	ShapeButton	button;
		public	GameObject	hole;


		public ButtonMatchPair(  ShapeButton button, GameObject hole)
		{
			this.button = button;
			this.hole = hole;
		}
	}

	/// <summary>
	/// Input for InitMatchPairs. name forms the child names name+"Button" and name+"Hole", and an
	/// empty name is replaced by the button sprite's name.
	/// </summary>
	[Serializable]
	public class SpritePairToInit
	{
		public	string	name;
		public	Sprite	buttonSprite;
		public	Sprite	holeSprite;

	}

	[ExecuteInEditMode]
	public class CleanRouteGameManager : MonoBehaviour 
	{



		public	Sprite	jumpButtonSpriteToInit;
		public	Transform	transformToUseForJumpingToInit;
		public	Transform	transformToUseForBadGuyToInit;

		/// <summary>
		/// Editor switch: in edit mode, Update runs Init once and turns the switch back off.
		/// </summary>
		public	bool	init = false;
		public GameObject ResetButton;

		/// <summary>
		/// Set in Awake; the goat, its states and the pursuer reach the manager through it.
		/// </summary>
		public	static	CleanRouteGameManager	instance;

		public	List<SpritePairToInit>	spritePairsToInit = new List<SpritePairToInit>();
		public	List<Sprite>			hillSpritesToInit = new List<Sprite>();

		/// <summary>
		/// Read by JumpingState: the seconds after a jump starts before the outro sequence plays.
		/// </summary>
		public	float	timeToWaitForJumpOutro = 1.9f;

		/// <summary>
		/// Read by HitState (seconds down before getting up) and GettingUpState (seconds the
		/// pursuer gains ground).
		/// </summary>
		public	float	fallTime = 1.9f;

		public	float	getUpTime = 1f;

		/// <summary>
		/// Seconds of running or jumping that RunningState requires after victory is triggered.
		/// </summary>
		public	float	extraTimeForVictory = 4f;


		public	List<NativeAnimElement>	backgroundAnims = new List<NativeAnimElement>();
		
		public	List<ButtonMatchPair>	matchPairs = new List<ButtonMatchPair>();
		
		public	Sequence	GoatRunningSequence;
		public	Sequence	GoatJumpIntroSequence;
		public	Sequence	GoatJumpOutroSequence;
		public	Sequence	GoatFallingSequence;
		public	Sequence	GoatGetUpSequence;
		public	Sequence	GoatVictorySequence;
		public	Sequence	GoatLossSequence;

		public	Sequence	BadGuyChaseSequence;
		public	Sequence	BadGuyOnLossSequence;
		public	Sequence	BaddGuyOnVictorySequence;


		/// <summary>
		/// Each spawn interval is drawn between these two, 3 to 6 seconds by default.
		/// delayToDisableHole is how long a filled hole stays visible.
		/// </summary>
		public	float	minTimeBetweenHoles = 3f;
		public	float	maxTimeBetweenHoles = 6f;
		public	float	delayToDisableHole = 0.5f;

		public	TextBoxController	scoreTextBox;
		/// <summary>
		/// Victory fires only when the score equals this exactly; at one point per filled hole, the
		/// default needs 100 holes.
		/// </summary>
		public	int	scoreNeededToWin = 100;
		int	currentScore = 0;

		public	Sequence	holeShineSequence;
		public	MatchMoveConstantElement	holeShineMatchMoveConstant;

		public	Sequence	buttonShineSequence;
		public	Transform	buttonShineTransform;
		public	Vector3		buttonShineOffset;
		Transform currentButton;


		/// <summary>
		/// Holds both holes and hills, so either can be drawn by GetRandomDisabled.
		/// </summary>
		public	GameObjectPool	holesObjectPool;

		public	GameObject	jumpButton;

		public	GoatBehaviour	goatBehaviour;
		public	BadGuyBehaviour	badGuy;

		public	List<GameObject>	hillObjects = new List<GameObject>();

		/// <summary>
		/// Later obstacles wait here behind nextObject, in spawn order. nextObject is null when
		/// nothing is in line.
		/// </summary>
		Queue<GameObject>	nextObjectQueue = new Queue<GameObject>();
		float	spawnHoleTimer;
		GameObject	nextObject;

		void	Awake()
		{
			instance = this;
			// Drawing the first interval here delays the first spawn instead of spawning on the
			// first frame.
			spawnHoleTimer = GetRandomTimeForHoles();
		}

		void Start () 
		{
			ResetButton.SetActive(false);
		}

		void	Update()
		{
			if ( Application.isPlaying)
			{
				// state is null until GoatBehaviour.Start has run.
				if ( goatBehaviour.state != null)
				{
					// Spawning only in RunningState or JumpingState freezes the spawn timer while
					// the goat is hit, getting up or has lost.
					if ( goatBehaviour.state.State.GetType() == typeof(RunningState) || goatBehaviour.state.State.GetType() == typeof(JumpingState))
					{
						SpawnHoles ();
					}
				}


			}
			else
			{
				if ( init)
				{
					Init();
					init = false;
				}
			}
		}

		public	void	IncrementScore()
		{
			// Points scored after victory is triggered are ignored, and the equality test fires
			// PlayVictory only once.
			if (! goatBehaviour.waitingForVictory)
			{
				currentScore ++;
				UpdateScoreText();
				
				if ( currentScore == scoreNeededToWin)
				{
					PlayVictory();
				}
			}
		}

		/// <summary>
		/// Called from GoatBehaviour.ResetEverything. It empties the line and hides all pooled
		/// objects, so the next round starts with no obstacles.
		/// </summary>
		public	void	ResetEverything()
		{
			jumpButton.SetActive(true);
			ResetScore ();
			holesObjectPool.DisableAll();
			nextObject = null;
			nextObjectQueue.Clear();
		}

		void	ResetScore()
		{
			currentScore = 0;
			UpdateScoreText();
		}

		void	UpdateScoreText()
		{
			if ( scoreTextBox)
			{
				scoreTextBox.content = currentScore.ToString();
				scoreTextBox.UpdateTextDuringPlay ();
			}
		}

		void	PlayVictory()
		{
			goatBehaviour.PlayVictory();
		}

		/// <summary>
		/// Every collider the goat touches arrives here. Only the front object advances the line;
		/// anything else is ignored.
		/// </summary>
		public	void	CharacterPassedObject( GameObject obj)
		{
			if ( obj == nextObject)
			{
				IncrementNextObject();
			}
		}

		public	void	IncrementNextObject()
		{
			if ( nextObjectQueue.Count > 0 )
			{
				nextObject = nextObjectQueue.Dequeue();
			}
			else
			{
				// An empty line leaves nextObject null, which also hides the jump button below.
				nextObject = null;
			}

			EnableDisableJumpButton();
		}

		void	ObjectGetInLine( GameObject obj)
		{
			// A new spawn becomes the front when the line is empty; otherwise it waits at the
			// back.
			if ( nextObject == null)
			{
				nextObject = obj;
			}
			else
			{
				nextObjectQueue.Enqueue(obj);
			}


			EnableDisableJumpButton();
		}

		                              
		void	SpawnHoles()
		{
			spawnHoleTimer -= Time.deltaTime;


			if ( spawnHoleTimer <= 0 )
			{
				SpawnHole ();
				// A new interval is drawn after every attempt, whether or not the spawn succeeded.
				spawnHoleTimer = GetRandomTimeForHoles();
			}

		}

		void	SpawnHole()
		{


			GameObject newHole = holesObjectPool.GetRandomDisabled();
			
			// GetRandomDisabled returns null when no disabled object is left, and that spawn is
			// skipped.
			if ( newHole != null)
			{
				
				newHole.SetActive(true);
				ObjectGetInLine ( newHole );
			}
		}


		public	ButtonMatchPair	GetMatchPairByButton ( ShapeButton button )
		{
			foreach ( ButtonMatchPair pair in matchPairs)
			{
				if ( pair.button == button)
				{
					return pair;
				}
			}

			return null;
		}

		public	void	ShapeButtonPressed( ShapeButton button)
		{
			// Only a front object that is still active can be filled.
			if ( nextObject && nextObject.activeSelf)
			{
				
				ButtonMatchPair pair = GetMatchPairByButton( button );
				
				// No pair's hole is a hill, so shape buttons never clear hills, and a wrong shape
				// does nothing.
				if ( pair.hole == nextObject)
				{
					currentButton = button.transform;
					FillCurrentHole();
				}
			}


		}

		float	GetRandomTimeForHoles()
		{
			return UnityEngine.Random.Range(minTimeBetweenHoles, maxTimeBetweenHoles);
		}


		public	void	PlayBackgrounds()
		{
			foreach ( NativeAnimElement anim in backgroundAnims)
			{
				// Skipping animations that are already running lets RunningState and JumpingState
				// call this on every entry without restarting them.
				if (!anim.isPlaying)
				{
					anim.Play ();
				}
			}
		}
		
		public	void	PauseBackgrounds()
		{
			foreach ( NativeAnimElement anim in backgroundAnims)
			{
				anim.Pause ();
			}
		}

		void	FillCurrentHole()
		{
			// Arming DisableAfterATime hides the hole after delayToDisableHole. Because the hole
			// is no longer inert, GoatBehaviour stops counting it as a hit.
			DisableAfterATime script = nextObject.GetComponent<DisableAfterATime>();
			script.time = delayToDisableHole;
			script.inert = false;

			// This must run before IncrementNextObject, because MatchHoleShineMoveConstant reads
			// nextObject's MoveConstant.
			PlayShineSequences();
			IncrementNextObject();
			IncrementScore();
		}

		void	PlayShineSequences()
		{
			MoveButtonShine();
			MatchHoleShineMoveConstant();

			if ( holeShineSequence) holeShineSequence.Play();
			if ( buttonShineSequence) buttonShineSequence.Play();
		}

		void	MoveButtonShine()
		{
			if (buttonShineTransform)
			{
				buttonShineTransform.position = currentButton.position + buttonShineOffset;
			}
		}

		void	MatchHoleShineMoveConstant()
		{
			if ( holeShineMatchMoveConstant)
			{
				// The shine copies the hole's MoveConstant so it travels along with the hole.
				holeShineMatchMoveConstant.moveConstantToMatch = nextObject.GetComponent<MoveConstant>();
				holeShineMatchMoveConstant.Play();
			}
		}

		void	EnableDisableJumpButton()
		{
			// When nextObject is null, Contains is false, so the button hides.
			if ( hillObjects.Contains(nextObject))
			{
				if ( jumpButton) jumpButton.SetActive(true);
			}
			else
			{
				if ( jumpButton) jumpButton.SetActive(false);
			}
		}

		public	void	Init()
		{
			// Each part is set up only where MakeChildIfDoesntExist returns true, so existing
			// children keep their setup. EnsureComponentB covers components needed either way.
			Transform shapesParent;
			GameObjectExtensions.MakeChildIfDoesntExist(transform, "ShapeButtons", out shapesParent );
			
			Transform	holesParent;
			GameObjectExtensions.MakeChildIfDoesntExist(transform, "Holes", out holesParent);

			Transform	boundaryTransform;
			if ( GameObjectExtensions.MakeChildIfDoesntExist(transform, "Boundary", out boundaryTransform))
			{
				boundaryTransform.gameObject.AddComponent<Boundary>();
			}

			Transform	goatTransform;
			if ( GameObjectExtensions.MakeChildIfDoesntExist( transform, "GoatBehaviour", out goatTransform) )
			{
				BoxCollider2D	collider2D = goatTransform.gameObject.AddComponent<BoxCollider2D>();
				collider2D.size = new Vector2(8, 15f);
			}

			goatBehaviour = goatTransform.gameObject.EnsureComponentB<GoatBehaviour>();

			JumpSimple jumpSimple = goatTransform.gameObject.EnsureComponentB<JumpSimple>();
			if ( transformToUseForJumpingToInit)
			{
				jumpSimple.jumpTransform = transformToUseForJumpingToInit;
			}



			holesObjectPool =  holesParent.gameObject.EnsureComponentB<GameObjectPool>();
			holesObjectPool.disableAllOnAwake = true;
			// Emptied here and rebuilt from every hole and hill in the two methods below.
			holesObjectPool.objects.Clear();


			InitMatchPairs( shapesParent, holesParent, boundaryTransform.GetComponent<Boundary>() );

			InitHillObjects( holesParent, boundaryTransform.GetComponent<Boundary>() );


			Transform jumpButtonTransform;
			// The jump button is built only when a sprite is set and the child is newly made;
			// otherwise jumpButton keeps its current value.
			if ( jumpButtonSpriteToInit && GameObjectExtensions.MakeChildIfDoesntExist(transform, "JumpButton", out jumpButtonTransform ) )
			{
				jumpButton = jumpButtonTransform.gameObject;
				jumpButtonTransform.position = new Vector3(0, 0, -3f);
				jumpButton.AddComponent<JumpButton>();
				jumpButton.AddComponent<ButtonExpand>();
				jumpButton.AddComponent<SpriteRenderer>().sprite = jumpButtonSpriteToInit;
				jumpButton.AddComponent<BoxCollider2D>();
				jumpButtonTransform.localScale = new Vector3( 2f, 2f, 2f);
			}
		}

		void	InitMatchPairs( Transform shapeButtonParent, Transform holesParent, Boundary boundary)
		{
			matchPairs.Clear();
			// i spaces the parts: buttons 4 units apart at height 7, holes 8 apart. For example,
			// the third pair (i = 2) puts its button at x+8 and its hole at x+16.
			int i= 0;


			foreach ( SpritePairToInit pairToInit in spritePairsToInit)
			{
				if ( pairToInit.name == string.Empty)
				{
					pairToInit.name = pairToInit.buttonSprite.name;
				}



				Transform shapeButtonTransform;
				if ( GameObjectExtensions.MakeChildIfDoesntExist(shapeButtonParent, pairToInit.name + "Button", out shapeButtonTransform))
				{
					GameObject shapeButtonObject = shapeButtonTransform.gameObject;
					shapeButtonObject.AddComponent<SpriteRenderer>().sprite = pairToInit.buttonSprite;
					shapeButtonObject.AddComponent<BoxCollider2D>();
					shapeButtonObject.AddComponent<ButtonExpand>();
					
					shapeButtonTransform.position = transform.position + new Vector3( i * 4f, 7f, -4f);
					shapeButtonTransform.localScale = new Vector3( 2f, 2f, 2f);



				}

				ShapeButton shapeButton = shapeButtonTransform.gameObject.EnsureComponentB<ShapeButton>();

				Transform holeTransform;
				if ( GameObjectExtensions.MakeChildIfDoesntExist(holesParent, pairToInit.name + "Hole", out holeTransform))
				{
					GameObject holeObject = holeTransform.gameObject;
					holeObject.AddComponent<SpriteRenderer>().sprite = pairToInit.holeSprite;
					holeObject.AddComponent<BoxCollider2D>();
					holeObject.AddComponent<Rigidbody2D>().isKinematic = true;
					// The moveVector of -8.1902 on x is the same figure as the pursuer's default
					// fallBehindSpeed.
					holeObject.AddComponent<MoveConstant>().moveVector = new Vector3( -8.1902f, 0, 0);
					holeObject.AddComponent<WhenOutside>().useBoundary = boundary;
					holeObject.AddComponent<DisableWhenOutside>();
					holeObject.AddComponent<ResetPositionOnDisable>();
					// DisableAfterATime makes a hole fillable, and GoatBehaviour counts only
					// objects that have it as hits.
					holeObject.AddComponent<DisableAfterATime>();
					
					holeTransform.position = transform.position + new Vector3( i * 8f, 0f, -4f);
					holeTransform.localScale = new Vector3( 2f, 2f, 2f);



				}
				// Added whether the hole is new or existing, so the pool and pairs follow
				// spritePairsToInit.
				holesObjectPool.objects.Add( holeTransform.gameObject );

				matchPairs.Add( new ButtonMatchPair( shapeButton, holeTransform.gameObject) );


				i++;
			}
		}


		void	InitHillObjects( Transform holesParent, Boundary boundary)
		{
			// Hills sit at height -2, 8 apart. They get JumpObstacle but no DisableAfterATime, so
			// the goat's trigger never counts them as hits.
			hillObjects.Clear();

			int i = 0;

			foreach ( Sprite hillSprite in hillSpritesToInit)
			{
				Transform hillTransform;
				if ( holesParent.MakeChildIfDoesntExist( hillSprite.name + "Hill", out hillTransform))
				{
					GameObject hillGameObject = hillTransform.gameObject;
					hillGameObject.AddComponent<SpriteRenderer>().sprite = hillSprite;
					hillGameObject.AddComponent<BoxCollider2D>();
					hillGameObject.AddComponent<Rigidbody2D>().isKinematic = true;
					hillGameObject.AddComponent<MoveConstant>().moveVector = new Vector3( -8.1902f, 0, 0);
					hillGameObject.AddComponent<WhenOutside>().useBoundary = boundary;
					hillGameObject.AddComponent<DisableWhenOutside>();
					hillGameObject.AddComponent<JumpObstacle>();
					hillGameObject.AddComponent<ResetPositionOnDisable>();
					
					hillTransform.position = transform.position + new Vector3( i * 8f, -2f, -4f);
					hillTransform.localScale = new Vector3( 2f, 2f, 2f);
				}
				
				holesObjectPool.objects.Add( hillTransform.gameObject );
				hillObjects.Add( hillTransform.gameObject);

				i++;
			}
		}
	}
}
