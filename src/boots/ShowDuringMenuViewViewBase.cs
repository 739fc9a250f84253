/*
 * Base view for elements shown during menus, typed to ShowDuringMenuViewModel. CreateModel
 * resolves ShowDuringMenuController from GameManager.Container and requests a view model through
 * it. Bind and InitializeViewModel only defer to the base.
 */
using UnityEngine;
using System;
using UniRx;
using System.Xml.Schema;

namespace boots {
	public class ShowDuringMenuViewViewBase : MenuScreenView 
	{
		public ShowDuringMenuViewViewBase() : base() { }

		public ShowDuringMenuViewModel ShowDuringMenu {
			get {
				// The cast throws if ViewModelObject holds another type.
				return (ShowDuringMenuViewModel)ViewModelObject;
			}
			set {
				ViewModelObject = value;
			}
		}

		public override System.Type ViewModelType {
			get{
				return typeof(ShowDuringMenuViewModel);
			}
		}

		public override ViewModel CreateModel()
		{
				return RequestViewModel(GameManager.Container.Resolve<ShowDuringMenuController>());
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
