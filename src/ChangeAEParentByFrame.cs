/*
 * Reparents this object to alternateParent while the observed animation plays a frame between
 * frameToStartAlternate and frameToEndAlternate (inclusive; frames 5 to 10 by default). It moves
 * the object back to defaultParent outside that range, or when the animation isn't playing. On
 * each return to defaultParent, the world position and rotation captured in Start are restored, so
 * motion picked up under the alternate parent does not persist.
 */
using UnityEngine;

public class ChangeAEParentByFrame : MonoBehaviour
{
	public AfterEffectAnimation AEObserved;

	public int     frameToStartAlternate = 5;
	public int     frameToEndAlternate   = 10;

	public Transform defaultParent;
	public Transform alternateParent;

	private Transform cachedTransform;

	private Vector3    originalOffset;
	private Quaternion originalRotation;

	void Start ()
	{
		cachedTransform = transform;

		// World-space values captured once and reapplied after every return to the default parent.
		originalOffset = cachedTransform.position;
		originalRotation = cachedTransform.rotation;
	}

	void Update ()
	{
		if (AEObserved.isPlaying)
		{
			if (AEObserved.currentFrame >= frameToStartAlternate && AEObserved.currentFrame <= frameToEndAlternate)
			{
				if (cachedTransform.parent != alternateParent)
				{
					cachedTransform.parent = alternateParent;
				}
			}
			else
			{
				if (cachedTransform.parent != defaultParent)
				{
					cachedTransform.parent = defaultParent;

					cachedTransform.position = originalOffset;
					cachedTransform.rotation = originalRotation;
				}
			}
		}
		else
		{
			if (cachedTransform.parent != defaultParent)
			{
				cachedTransform.parent = defaultParent;

				cachedTransform.position = originalOffset;
				cachedTransform.rotation = originalRotation;
			}
		}
	}
}
