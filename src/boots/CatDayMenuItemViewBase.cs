/*
 * Binds a menu-item view to its view model. A CatDayMenuItemController resolved from
 * GameManager.Container is handed to RequestViewModel to get the model. The one inspector field is
 * copied into the model, and the model's Reset command is forwarded through ExecuteCommand.
 */
using System;
using UnityEngine;

namespace boots
{
    [DiagramInfo(@"PussInBoots")]
    public abstract class CatDayMenuItemViewBase : ViewBase
    {
		#region Instance members

        /// <summary>
        /// HideInInspector keeps this public field out of the Unity Inspector, but Unity still
        /// serializes it. InitializeViewModel copies it into the model's Pressed.
        /// </summary>
        [HideInInspector] [UFGroup("View Model Properties")] public bool _Pressed;
		
		protected CatDayMenuItemViewBase()
		{	
		}
		public override Type ViewModelType
		{
			get
			{
				return typeof(CatDayMenuItemViewModel);
			}
		}
		
		public CatDayMenuItemViewModel CatDayMenuItem
		{
			
			get
			{
				// The cast is checked at run time, so a model of another type throws
				// InvalidCastException on read, while a null model reads back as null.
				return (CatDayMenuItemViewModel) ViewModelObject;
			}
			set
			{
				ViewModelObject = value;
			}
			
		}
		public override ViewModel CreateModel()
		{
			return RequestViewModel(GameManager.Container.Resolve<CatDayMenuItemController>());
		}
		protected override void InitializeViewModel (ViewModel viewModel)
		{
			var catDayMenuItem = (CatDayMenuItemViewModel) viewModel;
				catDayMenuItem.Pressed = _Pressed;
		}
		#endregion
		#region Commands
			/// <summary>
			/// Reads the model through the cast property, so with no model set the access to Reset
			/// throws NullReferenceException before ExecuteCommand is reached.
			/// </summary>
			public virtual void ExecuteReset()
			{
				ExecuteCommand(CatDayMenuItem.Reset);
			}
		#endregion
    }
}
