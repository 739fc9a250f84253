/*
 * Specializes the menu screen view for a try-again screen. It keeps the inherited Shown and Name
 * fields and the DoAction and ShowMessage methods, but reports its own model type and requests the
 * model with a TryAgainScreenController.
 */
using System;
using UnityEngine;

namespace boots
{
    [DiagramInfo(@"PussInBoots")]
    public abstract class TryAgainScreenViewBase : MenuScreenViewBase
    {
		#region Instance members
		
		protected TryAgainScreenViewBase()
		{	
		}
		public override Type ViewModelType
		{
			get
			{
				return typeof(TryAgainScreenViewModel);
			}
		}
		
		public TryAgainScreenViewModel TryAgainScreen
		{
			
			get
			{
				return (TryAgainScreenViewModel) ViewModelObject;
			}
			set
			{
				ViewModelObject = value;
			}
			
		}
		public override ViewModel CreateModel()
		{
			return RequestViewModel(GameManager.Container.Resolve<TryAgainScreenController>());
		}
		protected override void InitializeViewModel (ViewModel viewModel)
		{
            // The base casts to MenuScreenViewModel and copies Shown and Name, so the model given
            // here must pass that cast.
            base.InitializeViewModel(viewModel);
		}
		#endregion
		#region Commands
		#endregion
    }
}
