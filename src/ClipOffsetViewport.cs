/*
 * Feeds a ClipBox's ViewportOffsetFactor every frame from a scroll position.
 */
using UnityEngine;
using CatlikeCoding.Clipping;
using UnityEngine.UI;
public class ClipOffsetViewport : MonoBehaviour {

	[SerializeField] private float offset; 
	public float scrollPosOffset;
	public float offX = -1f;
	private float lasty = 1f;
	public float Offset{
		get{
			return offset;
		}
		set{
			offset = value;
			if (clip == null)
				return;
		}
	}
	public UnityEngine.UI.Scrollbar valScroll;
	public ClipBox clip;

	public void ReviveScrollUpdate(Vector2 vec)
	{
		// With scrollPosOffset 0.1, vec.y 1 gives -0.1 + 0 = -0.1, and vec.y 0 gives 0.1 + 1 =
		// 1.1.
		float newOffset = Mathf.Lerp(scrollPosOffset,-scrollPosOffset,vec.y);
		lasty = vec.y;
		Offset = vec.y * -1f + 1f + newOffset;
	}

	// Use this for initialization
	void Start () {
		Invoke("DelayedStart",0.1f);
		print(clip.ViewportOffsetFactor.x);
	}
	void DelayedStart()
	{
	}
	void OnEnable(){
	}
	// Update is called once per frame
	void Update () 
		{
			// offX fills the x factor, and offset fills the y factor.
			clip.ViewportOffsetFactor = new Vector2 (offX,offset);
		}
	}
