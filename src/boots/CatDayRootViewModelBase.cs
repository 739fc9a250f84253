/*
 * Base view model for the root of a day menu, owning a collection of menu-item view models plus
 * reset and win command slots. Bind creates the collection and subscribes its change event to an
 * overridable handler.
 */
namespace boots
{
	[DiagramInfo("PussInBoots")]
	public class CatDayRootViewModelBase : ViewModel
	{
		public ModelCollection<CatDayMenuItemViewModel> _MenuItemsProperty;
		protected CommandWithSender<CatDayRootViewModel> _Reset;
		protected CommandWithSender<CatDayRootViewModel> _Win;
		public CatDayRootViewModelBase(CatDayRootControllerBase controller, bool initialize = true)
			: base(controller, initialize)
		{
		}
		public CatDayRootViewModelBase()
		{
		}
		public override void Bind()
		{
			base.Bind();
			_MenuItemsProperty = new ModelCollection<CatDayMenuItemViewModel>(this, "MenuItems");
			_MenuItemsProperty.CollectionChanged += MenuItemsCollectionChanged;
		}
		/// <summary>
		/// Does nothing in this class; an override receives every change to MenuItems because Bind
		/// subscribed it.
		/// </summary>
		protected virtual void MenuItemsCollectionChanged(System.Collections.Specialized.NotifyCollectionChangedEventArgs args)
		{
		}
	}
}
