/*
 * Sets a barrel's depth from its height, then moves it toward an assigned Spot. ChangeSpot sets
 * the target, and Update moves the barrel each frame until it is close, then snaps it into place.
 * A click raises a BarrelChoiceEvent carrying this barrel.
 */
using UnityEngine;

namespace BarrelsGame{
	public class Barrel : MonoBehaviour {
		public bool moving;
		private Transform cachedTransform;
		public Sequence upSequence;
		public Sequence downSequence;
		public Sequence revealSequence;

		void Awake () {
			cachedTransform = transform;
		}

		void Start () {
			float currentYOffsetFromBottom = cachedTransform.position.y - BarrelsGameManager.instance.minYPosition;

			float yPositionRelativeToRange = currentYOffsetFromBottom/(BarrelsGameManager.instance.maxYPosition - BarrelsGameManager.instance.minYPosition);

			// The factor is 1 at the bottom of the range and 0 at the top. For example, a barrel
			// halfway up gets 0.5, so its z is the base minus half the maximum offset.
			float zOffsetFactor = 1 - yPositionRelativeToRange;

			float newZPosition = BarrelsGameManager.instance.baseZPosition - zOffsetFactor * BarrelsGameManager.instance.maxBarrelZOffset;

			cachedTransform.position = new Vector3(cachedTransform.position.x, cachedTransform.position.y, newZPosition);

			// The starting spot holds the adjusted position, including z.
			spot = new Spot (cachedTransform.position);
		}

		[System.NonSerialized]
		public Spot spot;
		public void ChangeSpot (Spot spot){
			this.spot = spot;
			moving = true;
		}

		void Update () {
			if (moving){
				cachedTransform.position = MathHelper.CapLerp2D (cachedTransform.position, spot.position, 4f);
				// Closeness is checked only in x and y, and the snap that follows also applies the
				// spot's z.
				if (MathHelper.Distance2D (cachedTransform.position, spot.position) < 0.2f){
					moving = false;
					SnapToNewZ ();
				}
			}
		}
		void SnapToNewZ () {
			cachedTransform.position = spot.position;
		}

		void OnMouseDown () {
			BarrelChoiceEvent newBarrelChoiceEvent = new BarrelChoiceEvent();
			newBarrelChoiceEvent.barrel = this;
			Events.instance.Raise(newBarrelChoiceEvent);
		}
		

	}
}
