/*
 * Holds the menu state of a UI root: two observable flags, a collection of menu screens, and three
 * commands bound to a controller. WireCommands connects each command to its controller method.
 * Write and Read exchange state with a serializer stream under matching keys, and the screens
 * travel only when the stream serializes deeply. FillProperties and FillCommands report the
 * bindable members, and every screen added to Screens gets this view model as its ParentUIRoot.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace boots
{
	public class UIRootViewModel : UIRootViewModelBase
	{
		public UIRootViewModel(UIRootControllerBase controller, bool initialize=true) : base(controller, initialize)
		{}	
		public UIRootViewModel() : base() {}
		
		//-- Properties --//
		public virtual P<bool> MenuOpenProperty { get { return _MenuOpenProperty; } }
		/// <summary>
		/// The plain property reads and writes the observable's Value, so setting MenuOpen goes
		/// through the same P&lt;bool&gt; that MenuOpenProperty exposes to bindings.
		/// </summary>
		public virtual bool MenuOpen { get { return _MenuOpenProperty.Value; } set { _MenuOpenProperty.Value = value; } }
		
		public virtual P<bool> PageStartedProperty { get { return _PageStartedProperty; } }
		public virtual bool PageStarted { get { return _PageStartedProperty.Value; } set { _PageStartedProperty.Value = value; } }
		
		public virtual ModelCollection<MenuScreenViewModel> Screens { get { return _ScreensProperty; } }
		
		//-- Commands --//
		public virtual CommandWithSenderAndArgument<UIRootViewModel, MenuCallback> ShowMenu { get { return _ShowMenu; } set { _ShowMenu = value; } }
		public virtual CommandWithSender<UIRootViewModel> HideMenu { get { return _HideMenu; } set { _HideMenu = value; } }
		public virtual CommandWithSenderAndArgument<UIRootViewModel, string> ClickShowMenu { get { return _ClickShowMenu; } set { _ClickShowMenu = value; } }
		
		protected override void WireCommands(Controller controller)
		{
            // The controller must be a UIRootControllerBase; otherwise ctrl is null and the
            // command wiring below cannot succeed.
            var ctrl = controller as UIRootControllerBase;
			
			// Each command passes this view model as the sender to the matching controller method.
			this.ShowMenu = new CommandWithSenderAndArgument<UIRootViewModel, MenuCallback>(this, ctrl.ShowMenu);
			this.HideMenu = new CommandWithSender<UIRootViewModel>(this, ctrl.HideMenu);
			this.ClickShowMenu = new CommandWithSenderAndArgument<UIRootViewModel, string>(this, ctrl.ClickShowMenu);
		}
	
		//-- Methods --//
	
		/// <summary>
		/// Serializes data from the ViewModel into the stream.
		/// </summary>
		public override void Write(ISerializerStream stream)
		{
			base.Write(stream);

			// Keys and order here must match Read so that a round trip restores the same values.
			stream.SerializeBool("MenuOpen", this.MenuOpen);
			stream.SerializeBool("PageStarted", this.PageStarted);
			if (stream.DeepSerialize)
			{
				stream.SerializeArray("Screens", this.Screens);
			}
		}
		/// <summary>
		/// Deserializes data from the stream into the ViewModel.
		/// </summary>
		public override void Read(ISerializerStream stream)
		{
			base.Read(stream);

			this.MenuOpen = stream.DeserializeBool("MenuOpen");
			this.PageStarted = stream.DeserializeBool("PageStarted");
			if (stream.DeepSerialize)
			{
				// Clearing first makes the deserialized screens replace the current ones rather
				// than add to them.
				this.Screens.Clear();
				this.Screens.AddRange(stream.DeserializeObjectArray<MenuScreenViewModel>("Screens"));
			}
		}


		public override void Unbind()
		{
			base.Unbind();
			// Detaching the handler keeps later changes to the collection from still reaching this
			// view model after it is unbound.
			_ScreensProperty.CollectionChanged -= this.ScreensCollectionChanged;
		}

		
		/// <summary>
		/// Fills a list with information about each data-bindable property.
		/// </summary>
		protected override void FillProperties(List<ViewModelPropertyInfo> list)
		{
			base.FillProperties(list);

			list.Add(new ViewModelPropertyInfo(_MenuOpenProperty, false, false, false, false));
			list.Add(new ViewModelPropertyInfo(_PageStartedProperty, false, false, false, false));
			list.Add(new ViewModelPropertyInfo(_ScreensProperty, true, true, false, false));

		}

		/// <summary>
		/// Fills a list with information about each data-bindable method.
		/// </summary>
		protected override void FillCommands(List<ViewModelCommandInfo> list)
		{
			base.FillCommands(list);

			list.Add(new ViewModelCommandInfo("ShowMenu", ShowMenu) { ParameterType = typeof(MenuCallback) });
			// A typeof(void) parameter type registers HideMenu as a command that takes no
			// argument.
			list.Add(new ViewModelCommandInfo("HideMenu", HideMenu) { ParameterType = typeof(void) });
			list.Add(new ViewModelCommandInfo("ClickShowMenu", ClickShowMenu) { ParameterType = typeof(string) });
		}
		
		#region Events Handlers

		protected override void ScreensCollectionChanged(System.Collections.Specialized.NotifyCollectionChangedEventArgs args)
		{
			// Change events that add nothing, such as removals, carry no NewItems, so they are
			// ignored here.
			if (args.NewItems == null) return;
			// Only items that are MenuScreenViewModel get their parent set; anything else in
			// NewItems is skipped.
			foreach (var item in args.NewItems.OfType<MenuScreenViewModel>())
			{
				item.ParentUIRoot = this;
			}
		}
		#endregion

	}
}
