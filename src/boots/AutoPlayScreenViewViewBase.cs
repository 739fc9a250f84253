/*
 * Base view for the auto-play screen, typed to AutoPlayScreenViewModel. CreateModel resolves
 * AutoPlayScreenController from GameManager.Container and requests a view model through it. Bind
 * and InitializeViewModel add nothing beyond the base class.
 */
using UnityEngine;
using System;
using UniRx;
using System.Xml.Schema;

namespace boots {
	public class AutoPlayScreenViewViewBase : MenuScreenView 
	{
		public AutoPlayScreenViewViewBase() : base() { }

		/// <summary>
		///  The AutoPlayScreen instance
		/// </summary>
		public AutoPlayScreenViewModel AutoPlayScreen {
			get {
				// The cast throws if ViewModelObject holds another type.
				return (AutoPlayScreenViewModel)ViewModelObject;
			}
			set {
				ViewModelObject = value;
			}
		}

		public override System.Type ViewModelType {
			get{
				return typeof(AutoPlayScreenViewModel);
			}
		}

		public override ViewModel CreateModel()
		{
				return RequestViewModel(GameManager.Container.Resolve<AutoPlayScreenController>());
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
