/*
 * Binds the UI root view to its view model. A UIRootController resolved from GameManager.Container
 * goes to RequestViewModel. MenuOpen and PageStarted are seeded from inspector fields, and
 * ShowMenu, HideMenu and ClickShowMenu are forwarded through ExecuteCommand.
 */
using System;
using UnityEngine;

namespace boots
{
    [DiagramInfo(@"PussInBoots")]
    public abstract class UIRootViewBase : ViewBase
    {
		#region Instance members

        /// <summary>
        /// Hidden from the Unity Inspector but still a serialized public field; within this class
        /// its value reaches the model only through InitializeViewModel.
        /// </summary>
        [UFGroup("View Model Properties")] [HideInInspector] public bool _MenuOpen;
[UFGroup("View Model Properties")] [HideInInspector] public bool _PageStarted;
		
		protected UIRootViewBase()
		{	
		}
		/// <summary>
		/// A fixed string, as are the identifiers of the DisplayLang and MasterCat views.
		/// </summary>
		public override string DefaultIdentifier
		{
			get
			{
				return "UIRoot";
			}
		}
		
		public override Type ViewModelType
		{
			get
			{
				return typeof(UIRootViewModel);
			}
		}
		
		public UIRootViewModel UIRoot
		{
			
			get
			{
				return (UIRootViewModel) ViewModelObject;
			}
			set
			{
				ViewModelObject = value;
			}
			
		}
		public override ViewModel CreateModel()
		{
			return RequestViewModel(GameManager.Container.Resolve<UIRootController>());
		}
		protected override void InitializeViewModel (ViewModel viewModel)
		{
			var uIRoot = (UIRootViewModel) viewModel;
				uIRoot.MenuOpen = _MenuOpen;
				uIRoot.PageStarted = _PageStarted;
		}
		#endregion
		#region Commands
			/// <summary>
			/// ShowMenu takes a MenuCallback while ClickShowMenu takes a string; each argument goes
			/// to ExecuteCommand unchanged with the matching model command.
			/// </summary>
			public virtual void ExecuteShowMenu(MenuCallback arg)
			{
				ExecuteCommand(UIRoot.ShowMenu, arg);
			}
			
			/// <summary>
			/// The only command here without an argument, so it uses the one-argument
			/// ExecuteCommand overload.
			/// </summary>
			public virtual void ExecuteHideMenu()
			{
				ExecuteCommand(UIRoot.HideMenu);
			}
			
			public virtual void ExecuteClickShowMenu(string arg)
			{
				ExecuteCommand(UIRoot.ClickShowMenu, arg);
			}
		#endregion
    }
}
