using UnityEngine;

/// <summary>
/// Slides the row of page icons so the icon at an index sits where the first one started, one
/// space per icon, as SnapPosition lays out its row.
/// </summary>
public class ScrollPageIcons : MonoBehaviour {

	public float space;
	public float time = 0.2f;

	public void moveToIndex(int index)
	{
		Vector3 pos = transform.localPosition;
		LeanTween.moveLocal(gameObject, new Vector3(-index * space, pos.y, pos.z), time)
			.setEase(LeanTweenType.easeOutQuad);
	}
}
