/*
 * Base view model for a menu item: Bind creates the observable Pressed flag after the base
 * binding, and the reset command field is left for derived code.
 */
namespace boots
{
	[DiagramInfo("PussInBoots")]
	public class CatDayMenuItemViewModelBase : ViewModel
	{
		public P<bool> _PressedProperty;
		protected CommandWithSender<CatDayMenuItemViewModel> _Reset;
		public CatDayMenuItemViewModelBase(CatDayMenuItemControllerBase controller, bool initialize = true)
			: base(controller, initialize)
		{
		}
		public CatDayMenuItemViewModelBase()
		{
		}
		public override void Bind()
		{
			base.Bind();
			_PressedProperty = new P<bool>(this, "Pressed");
		}
	}
}
