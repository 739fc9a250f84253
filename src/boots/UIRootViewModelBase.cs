/*
 * Base view model for the UI root, holding menu-open and page-started flags, a collection of menu
 * screen view models, and commands to show a menu with a MenuCallback, to hide it, or to show one
 * from a string argument. Bind creates the properties and subscribes ScreensCollectionChanged to
 * the screen collection.
 */
namespace boots
{
	[DiagramInfo("PussInBoots")]
	public class UIRootViewModelBase : ViewModel
	{
		public P<bool> _MenuOpenProperty;
		public P<bool> _PageStartedProperty;
		public ModelCollection<MenuScreenViewModel> _ScreensProperty;
		protected CommandWithSenderAndArgument<UIRootViewModel, MenuCallback> _ShowMenu;
		protected CommandWithSender<UIRootViewModel> _HideMenu;
		protected CommandWithSenderAndArgument<UIRootViewModel, string> _ClickShowMenu;
		public UIRootViewModelBase(UIRootControllerBase controller, bool initialize = true)
			: base(controller, initialize)
		{
		}
		public UIRootViewModelBase()
		{
		}
		public override void Bind()
		{
			base.Bind();
			_MenuOpenProperty = new P<bool>(this, "MenuOpen");
			_PageStartedProperty = new P<bool>(this, "PageStarted");
			_ScreensProperty = new ModelCollection<MenuScreenViewModel>(this, "Screens");
			_ScreensProperty.CollectionChanged += ScreensCollectionChanged;
		}
		/// <summary>
		/// Empty unless overridden; called for each change to Screens.
		/// </summary>
		protected virtual void ScreensCollectionChanged(System.Collections.Specialized.NotifyCollectionChangedEventArgs args)
		{
		}
	}
}
