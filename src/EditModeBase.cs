/*
 * Base for components that also run in the editor: Init runs in Awake or Start depending on
 * initOnAwake.
 */
using UnityEngine;

[ExecuteInEditMode]
public class EditModeBase : MonoBehaviour {

	public bool inited;
	public bool initOnAwake;
	// Use this for initialization
	public virtual void Awake () {
		if(initOnAwake)
			Init();
	}
	
	public virtual void Start () {
		if(!initOnAwake)
			Init();
	}
	public virtual void Update () {
		// Retries every frame until inited is true, so overrides must set it, for example by
		// calling base.Init.
		if(!inited)
		{
			Init();
		}

	}

	public virtual void Init()
	{
		inited = true;
	}

	public virtual void ExclusiveInit()
	{
		
	}
}
