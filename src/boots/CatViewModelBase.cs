/*
 * Base view model for a cat driven by a CatState machine. Bind creates the played and AllCatsFound
 * flags and the State machine, then subscribes the Walk command to the ToWalk transition,
 * AllCatsFound to ToSing and the Reset command to Reset.
 */
using System;
using UnityEngine;

namespace boots
{
	[DiagramInfo("PussInBoots")]
	public class CatViewModelBase : ViewModel
	{
		public P<bool> _playedProperty;
		public P<bool> _AllCatsFoundProperty;
		public CatState _StateProperty;
		protected CommandWithSender<CatViewModel> _Walk;
		protected CommandWithSender<CatViewModel> _Reset;
		protected CommandWithSender<CatViewModel> _WalkFinished;
		public CatViewModelBase(CatControllerBase controller, bool initialize = true)
			: base(controller, initialize)
		{
		}
		public CatViewModelBase()
		{
		}
		public override void Bind()
		{
			base.Bind();
			_playedProperty = new P<bool>(this, "played");
			_AllCatsFoundProperty = new P<bool>(this, "AllCatsFound");
			_StateProperty = new CatState(this, "State");
			// These subscriptions have to come after _StateProperty is created, because they read
			// its transitions.
			_Walk.Subscribe((_StateProperty.ToWalk));
			_AllCatsFoundProperty.Subscribe((_StateProperty.ToSing));
			_Reset.Subscribe((_StateProperty.Reset));
		}
	}
}
