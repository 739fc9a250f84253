/*
 * Base view model holding only the selected language as an observable Lang value, created in Bind
 * after the base binding.
 */
namespace boots
{
	[DiagramInfo("PussInBoots")]
	public class DisplayLangViewModelBase : ViewModel
	{
		public P<Lang> _selectedLangProperty;
		public DisplayLangViewModelBase(DisplayLangControllerBase controller, bool initialize = true)
			: base(controller, initialize)
		{
		}
		public DisplayLangViewModelBase()
		{
		}
		public override void Bind()
		{
			base.Bind();
			_selectedLangProperty = new P<Lang>(this, "selectedLang");
		}
	}
}
