/*
 * Binds a menu screen view to its view model. Shown and Name are seeded from inspector fields, and
 * DoAction and ShowMessage are forwarded with a string argument through ExecuteCommand. The model
 * comes from RequestViewModel given a MenuScreenController resolved from GameManager.Container,
 * and TryAgainScreenViewBase reuses all of this.
 */
using System;
using UnityEngine;

namespace boots
{
    [DiagramInfo(@"PussInBoots")]
    public abstract class MenuScreenViewBase : ViewBase
    {
		#region Instance members

        [HideInInspector] [UFGroup("View Model Properties")] public bool _Shown;
[UFGroup("View Model Properties")] [HideInInspector] public string _Name;
		
		protected MenuScreenViewBase()
		{	
		}
		public override Type ViewModelType
		{
			get
			{
				return typeof(MenuScreenViewModel);
			}
		}
		
		public MenuScreenViewModel MenuScreen
		{
			
			get
			{
				return (MenuScreenViewModel) ViewModelObject;
			}
			set
			{
				ViewModelObject = value;
			}
			
		}
		public override ViewModel CreateModel()
		{
			return RequestViewModel(GameManager.Container.Resolve<MenuScreenController>());
		}
		protected override void InitializeViewModel (ViewModel viewModel)
		{
			// Subclasses call this through base, so the cast must also accept their models.
			var menuScreen = (MenuScreenViewModel) viewModel;
				menuScreen.Shown = _Shown;
				menuScreen.Name = _Name;
		}
		#endregion
		#region Commands
			/// <summary>
			/// The string goes to ExecuteCommand unchanged along with the model's command; nothing
			/// here checks it for null or empty.
			/// </summary>
			public virtual void ExecuteDoAction(string arg)
			{
				ExecuteCommand(MenuScreen.DoAction, arg);
			}
			
			public virtual void ExecuteShowMessage(string arg)
			{
				ExecuteCommand(MenuScreen.ShowMessage, arg);
			}
		#endregion
    }
}
