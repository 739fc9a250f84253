/*
 * Base view model for one catchable animal, holding an IsHog flag, a run direction, a paused flag,
 * a speed and a Vector2 position, plus command slots for catch, escape, removal, stop and resume.
 * Bind creates the properties after the base binding and wires no commands.
 */
using UnityEngine;

namespace boots
{
	[DiagramInfo("PussInBoots")]
	public class CatchableViewModelBase : ViewModel
	{
		public P<bool> _IsHogProperty;
		public P<RunDirection> _DirectionProperty;
		public P<bool> _GamePausedProperty;
		public P<float> _speedProperty;
		public P<Vector2> _positionProperty;
		protected CommandWithSender<CatchableViewModel> _Catch;
		protected CommandWithSender<CatchableViewModel> _Escaped;
		protected CommandWithSender<CatchableViewModel> _Removed;
		protected CommandWithSender<CatchableViewModel> _Stop;
		protected CommandWithSender<CatchableViewModel> _Resume;
		public CatchableViewModelBase(CatchableControllerBase controller, bool initialize = true)
			: base(controller, initialize)
		{
		}
		public CatchableViewModelBase()
		{
		}
		public override void Bind()
		{
			base.Bind();

			_IsHogProperty = new P<bool>(this, "IsHog");
			_DirectionProperty = new P<RunDirection>(this, "Direction");
			// A per-animal paused flag, separate from the computed GamePaused on the
			// rabbit-catching view model.
			_GamePausedProperty = new P<bool>(this, "GamePaused");
			_speedProperty = new P<float>(this, "speed");
			_positionProperty = new P<Vector2>(this, "position");
		}
	}
}
