/*
 * Base view for the purchase screen, typed to PurchaseScreenViewModel. CreateModel resolves
 * PurchaseScreenController from GameManager.Container and requests a view model through it. Bind
 * and InitializeViewModel add nothing beyond the base class.
 */
using UnityEngine;
using System;
using UniRx;
using System.Xml.Schema;

namespace boots {
	public class PurchaseScreenViewViewBase : MenuScreenView 
	{
		public PurchaseScreenViewViewBase() : base() { }

		/// <summary>
		///  The PurchaseScreen instance
		/// </summary>
		public PurchaseScreenViewModel PurchaseScreen {
			get {
				// The cast throws if ViewModelObject holds another type.
				return (PurchaseScreenViewModel)ViewModelObject;
			}
			set {
				ViewModelObject = value;
			}
		}

		public override System.Type ViewModelType {
			get{
				return typeof(PurchaseScreenViewModel);
			}
		}

		public override ViewModel CreateModel()
		{
				return RequestViewModel(GameManager.Container.Resolve<PurchaseScreenController>());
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
