/*
 * Base view for the continue-from-last screen, typed to ContinueFromLastScreenViewModel.
 * CreateModel resolves ContinueFromLastScreenController from GameManager.Container and requests a
 * view model through it. Bind and InitializeViewModel only defer to the base class.
 */
using UnityEngine;
using System;
using UniRx;
using System.Xml.Schema;

namespace boots {
	public class ContinueFromLastScreenViewViewBase : MenuScreenView 
	{
		public ContinueFromLastScreenViewViewBase() : base() { }

		/// <summary>
		///  The ContinueFromLastScreen instance
		/// </summary>
		public ContinueFromLastScreenViewModel ContinueFromLastScreen {
			get {
				// The cast throws if ViewModelObject holds another type.
				return (ContinueFromLastScreenViewModel)ViewModelObject;
			}
			set {
				ViewModelObject = value;
			}
		}

		public override System.Type ViewModelType {
			get{
				return typeof(ContinueFromLastScreenViewModel);
			}
		}

		public override ViewModel CreateModel()
		{
				return RequestViewModel(GameManager.Container.Resolve<ContinueFromLastScreenController>());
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
