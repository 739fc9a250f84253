/*
 * Binds a cat view to its view model. A CatController resolved from GameManager.Container is
 * passed to RequestViewModel to get the model. The model's played and AllCatsFound flags are
 * seeded from two inspector fields, and the Walk, Reset and WalkFinished commands are forwarded
 * through ExecuteCommand.
 */
using System;
using UnityEngine;

namespace boots
{
    [DiagramInfo(@"PussInBoots")]
    public abstract class CatViewBase : ViewBase
    {
		#region Instance members

        [UFGroup("View Model Properties")] [HideInInspector] public bool _played;
[HideInInspector][UFGroup("View Model Properties")] public bool _AllCatsFound;
		
		protected CatViewBase()
		{	
		}
		public override Type ViewModelType
		{
			get
			{
				return typeof(CatViewModel);
			}
		}
		
		public CatViewModel Cat
		{
			
			get
			{
				return (CatViewModel) ViewModelObject;
			}
			set
			{
				ViewModelObject = value;
			}
			
		}
		public override ViewModel CreateModel()
		{
			return RequestViewModel(GameManager.Container.Resolve<CatController>());
		}
		protected override void InitializeViewModel (ViewModel viewModel)
		{
			// Casts without a type check, so a model that is not a CatViewModel throws
			// InvalidCastException before either flag is copied.
			var cat = (CatViewModel) viewModel;
				cat.played = _played;
				cat.AllCatsFound = _AllCatsFound;
		}
		#endregion
		#region Commands
			public virtual void ExecuteWalk()
			{
				ExecuteCommand(Cat.Walk);
			}
			
			/// <summary>
			/// Like the other command methods, this reads Cat first, so it needs a model to be set.
			/// </summary>
			public virtual void ExecuteReset()
			{
				ExecuteCommand(Cat.Reset);
			}
			
			public virtual void ExecuteWalkFinished()
			{
				ExecuteCommand(Cat.WalkFinished);
			}
		#endregion
    }
}
