/*
 * Base view for the in-game screen, typed to InGameScreenViewModel. CreateModel resolves
 * InGameScreenController from GameManager.Container and requests a view model through it. Bind and
 * InitializeViewModel only defer to the base class.
 */
using UnityEngine;
using System;
using UniRx;
using System.Xml.Schema;

namespace boots {
	public class InGameScreenViewViewBase : MenuScreenView 
	{
		public InGameScreenViewViewBase() : base() { }

		/// <summary>
		///  The InGameScreen instance
		/// </summary>
		public InGameScreenViewModel InGameScreen {
			get {
				// The cast throws if ViewModelObject holds another type.
				return (InGameScreenViewModel)ViewModelObject;
			}
			set {
				ViewModelObject = value;
			}
		}

		public override System.Type ViewModelType {
			get{
				return typeof(InGameScreenViewModel);
			}
		}

		public override ViewModel CreateModel()
		{
				return RequestViewModel(GameManager.Container.Resolve<InGameScreenController>());
		}

		public override void Bind()
		{
			base.Bind();
		}
				
		protected override void InitializeViewModel(ViewModel viewModel)
		{
			base.InitializeViewModel(viewModel);
		}

	}
}
