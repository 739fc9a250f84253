/*
 * Scene container view whose transition-tile overrides only forward to the base class, leaving
 * tile creation and add/remove handling unchanged.
 */
using UniRx;
using UnityEngine;
using UnityEngine.UI;

namespace boots {
	public class SelectContainerView : SelectContainerViewViewBase
	{
		public override ViewBase CreateTransitionTilesView(TransitionTilesViewModel item)
		{
			return base.CreateTransitionTilesView(item);
		}

		public override void TransitionTilesAdded(ViewBase item)
		{
			base.TransitionTilesAdded(item);
		}

		public override void TransitionTilesRemoved(ViewBase item)
		{
			base.TransitionTilesRemoved(item);
		}
	}
}
