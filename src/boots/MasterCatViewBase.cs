/*
 * Binds the top-level cat view to its view model. A MasterCatController resolved from
 * GameManager.Container goes to RequestViewModel. The PageStarted and MenuOpen flags are seeded
 * from inspector fields, and ResetGame, CatSing and WinGame are forwarded through ExecuteCommand.
 */
using System;
using UnityEngine;

namespace boots
{
    [DiagramInfo(@"PussInBoots")]
    public abstract class MasterCatViewBase : ViewBase
    {
		#region Instance members

        /// <summary>
        /// The UI root view declares the same two flags in its own fields; neither view reads the
        /// other's values.
        /// </summary>
        [UFGroup("View Model Properties")] [HideInInspector] public bool _PageStarted;
[UFGroup("View Model Properties")] [HideInInspector] public bool _MenuOpen;
		
		protected MasterCatViewBase()
		{	
		}
		public override string DefaultIdentifier
		{
			get
			{
				return "MasterCat";
			}
		}
		
		public override Type ViewModelType
		{
			get
			{
				return typeof(MasterCatViewModel);
			}
		}
		
		public MasterCatViewModel MasterCat
		{
			
			get
			{
				return (MasterCatViewModel) ViewModelObject;
			}
			set
			{
				ViewModelObject = value;
			}
			
		}
		public override ViewModel CreateModel()
		{
			return RequestViewModel(GameManager.Container.Resolve<MasterCatController>());
		}
		protected override void InitializeViewModel (ViewModel viewModel)
		{
			// An unchecked cast: a model of another type throws InvalidCastException here, before
			// PageStarted or MenuOpen is set.
			var masterCat = (MasterCatViewModel) viewModel;
				masterCat.PageStarted = _PageStarted;
				masterCat.MenuOpen = _MenuOpen;
		}
		#endregion
		#region Commands
			/// <summary>
			/// Each command method reads MasterCat, so a view with no model throws
			/// NullReferenceException before ExecuteCommand runs.
			/// </summary>
			public virtual void ExecuteResetGame()
			{
				ExecuteCommand(MasterCat.ResetGame);
			}
			
			public virtual void ExecuteCatSing()
			{
				ExecuteCommand(MasterCat.CatSing);
			}
			
			public virtual void ExecuteWinGame()
			{
				ExecuteCommand(MasterCat.WinGame);
			}
		#endregion
    }
}
