using UnityEngine;
using System;
using UniRx;

/// <summary>
/// Page turn: the page shows a snapshot from renderCamera and rotates about Y for two seconds while
/// MeshMorpher bends it. It then snaps back, hides and raises page-turn events.
/// </summary>
public class RotatePage : MonoBehaviour {
	
	public static Subject<Unit> postPhoto = new Subject<Unit>();

	const float endTimerStartValue = 2;
	const float startingSpeed = 20;
	const float endingSpeed = 60;
	
	public SpriteRenderer uploadingPage;
	
	public bool rotateDirectionForward = true;
	
	
	Quaternion backwardsStartingRotation = Quaternion.Euler(0,-115,0);  
	
	//If we are currently rotating the page
	bool rotating;
	
	//Used to move the page at different rates
	float endTimer;
	
	//The Mesh Morpher script for rotating the page
	MeshMorpher meshMorpher;
	
	//Starting rotation for the page turn
	Quaternion startingRotation;
	
	//Cached reference to the transform component
	Transform cachedTransform;

	public Camera renderCamera;
	public RenderTexture renderTexture;

	int rendering = 0;
	bool lateRenter;
	int lateFrames;
	Action doPostRender;

	MeshRenderer meshRenderer;
	
	void Awake () {
		
		//Set the time to the start values
		endTimer = endTimerStartValue;
		
		//Find our transform
		cachedTransform = (Transform)GetComponent (typeof(Transform));
		
		//Find the mesh morpher attached to the page
		meshMorpher = (MeshMorpher)GetComponent (typeof(MeshMorpher));
		
		//Disable the mesh morpher component
		meshMorpher.enabled = false;

		startingRotation = cachedTransform.rotation;

		// Snapshot target of 768x1024 with no depth buffer. As the material texture, it shows
		// whatever renderCamera last drew.
		renderTexture = new RenderTexture(768, 1024, 0);
		renderer.material.mainTexture = renderTexture;

		renderer.sortingLayerName = "Defualt";
		// Order -100 draws the page behind sprites with higher order in its sorting layer.
		renderer.sortingOrder = -100;

		meshRenderer = GetComponent<MeshRenderer>(); 
		// Stays hidden until a snapshot exists; Render turns it on.
		meshRenderer.enabled = false;
	}

	void Start()
	{
		if(renderCamera != null)
		{
			renderCamera.enabled = false;
		}
	}

	void OnDestroy()
	{
		// The snapshot texture made in Awake goes with the page.
		Destroy(renderTexture);
	}

	
	//Check if we are currently rotating
	public bool IsRotating ()
	{
		return rotating;
	}
	
	// Update is called once per frame
	void Update () {
		
		//If we are currently rotating the page
		if (rotating) {
			
			//Modify the timer
			endTimer -= Time.deltaTime;
			
			//Figure out our speed
			float speed;
			if(rotateDirectionForward)
			{
				// The Lerp t is elapsed seconds, clamped to 1, so forward speed ramps from 20 to
				// 60 degrees per second over the first second and then holds. At 0.5 s it is 40.
				// Backwards ramps from 60 down to 20.
				speed = Mathf.Lerp (startingSpeed, endingSpeed, (endTimerStartValue - endTimer));
			}
			else
			{
				speed = Mathf.Lerp (endingSpeed, startingSpeed, (endTimerStartValue - endTimer));
			}
			
			//Rotate the page
			if(rotateDirectionForward)
			{
				cachedTransform.Rotate (new Vector3 (0, speed * Time.deltaTime, 0));
			}
			else
			{
				cachedTransform.Rotate (new Vector3 (0, -speed * Time.deltaTime, 0));
			}
			
			// Forward total is about 40 + 60 = 100 degrees over the two seconds.
			if (endTimer < 0)
				Stop ();
		}
	}
	void LateUpdate()
	{
		if(lateRenter){
			lateFrames++;
			// Renders in LateUpdate of the fifth frame, after that frame's Update has moved objects,
			// then runs what RenderLate was given.
			if(lateFrames>=5){
				lateRenter = false;
				lateFrames = 0;
				Render();
				Action act = doPostRender;
				doPostRender = null;
				if(act != null)
					act();
			}
			print(lateFrames);
		}
	}

	public void Render()
	{
		renderCamera.enabled = true;
		renderCamera.targetTexture = renderTexture;
		// Draws into the texture, then clears active and target so later rendering goes back to
		// the screen. The camera stays disabled so it only draws on demand.
		RenderTexture.active = renderTexture;
		renderCamera.Render();

		RenderTexture.active = null;
		renderCamera.targetTexture = null;
		renderCamera.enabled = false;

		// Subscribers are told once the texture holds the new frame; only then is the page made
		// visible.
		postPhoto.OnNext(new Unit());
		meshRenderer.enabled = true;
    }

	public void RenderLate(Action act)
	{
		lateRenter = true;
		doPostRender = act;
	}

	public void DelayedRender()
	{
		meshRenderer.enabled = false;
		lateRenter = true;
	}

	public void DoneRender()
	{
		renderCamera.enabled = true;
	}

	public void StartRender()
	{
		renderCamera.enabled = true;
		renderCamera.targetTexture = renderTexture;
		RenderTexture.active = renderTexture;
		renderCamera.Render();

		// Leaves the camera aimed at the texture until FinishRender clears it.
		rendering = 1;
	}

	public void FinishRender()
	{
		RenderTexture.active = null;
		renderCamera.targetTexture = null;
		renderCamera.enabled = false;
	}

	
	//Play the rotation animation
	public void Play (bool rotateDirectionForward = true){
		
		// Calls made during a turn are ignored.
		if(!rotating){
			
			this.rotateDirectionForward = rotateDirectionForward;
			//Make it visible
			renderer.enabled = true;
			
			//Set the time
			endTimer = endTimerStartValue;
			
			if(rotateDirectionForward)
			{
				//Start the morphing
				meshMorpher.morphBackwards = false;
				// Forward morph starts at 0.2 of its loop, backward at 0.9.
				meshMorpher.SetMorphNormalized (0.2f);
			}
			else
			{
				// Backward turns start at -115 degrees on Y and rotate negatively.
				cachedTransform.rotation = backwardsStartingRotation;
				
				//Start the morphing in the reverse direction
				meshMorpher.morphBackwards = true;
				meshMorpher.SetMorphNormalized (0.9f); 
			}
			
			
			//Turn on the mesh morpher component
			meshMorpher.enabled = true;
			// One morph loop lasts as long as the two-second turn.
			meshMorpher.m_OneLoopLength = endTimer;
			
			rotating = true;
		}
	}

	
	//Stop rotation
	void Stop(){

		//Set our end timer
		endTimer = endTimerStartValue;
		
		//restore the rotation
		cachedTransform.rotation = startingRotation;

		//Disable the mesh morpher component
		meshMorpher.enabled = false;
		meshMorpher.m_OneLoopLength = endTimer;
		
		//We are no longer rotating
		rotating = false;
		
		//Disable so that it can't be seen
		renderer.enabled = false;


		// for groups
		PageTurnedEvent e= new PageTurnedEvent();
		// Raised after rotating is cleared, so a listener may start the next Play at once.
		Events.instance.Raise(e);


		// event for bindings
		PageEvents.instance.pageTurn.OnNext(new Unit());
	}
}
