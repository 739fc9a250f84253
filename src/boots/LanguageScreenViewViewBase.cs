/*
 * Base view for the language screen, typed to LanguageScreenViewModel. InitializeViewModel seeds
 * the model's Language and AutoPlay from the hidden inspector fields. Bind then wires each
 * property to a virtual change hook unless its _Bind flag is cleared. The hooks do nothing here,
 * so subclasses override them to react.
 */
using UnityEngine;
using System;
using UniRx;
using System.Xml.Schema;

namespace boots {
	public class LanguageScreenViewViewBase : MenuScreenView 
	{
		public LanguageScreenViewViewBase() : base() { }

		/// <summary>
		///  The LanguageScreen instance
		/// </summary>
		public LanguageScreenViewModel LanguageScreen {
			get {
				return (LanguageScreenViewModel)ViewModelObject;
			}
			set {
				ViewModelObject = value;
			}
		}

		public override System.Type ViewModelType {
			get{
				return typeof(LanguageScreenViewModel);
			}
		}

		/// <summary>
		/// Starting values that InitializeViewModel copies into the view model.
		/// </summary>
		[HideInInspector]
		[UFGroup("View Model Properties")]
		public Lang _Language;
		
		[HideInInspector]
		[UFGroup("View Model Properties")]
		public bool _AutoPlay;

        /// <summary>
        /// Clearing a _Bind flag skips that property's binding in Bind, so its change hook is never
        /// called.
        /// </summary>
        [UFToggleGroup("Language")]
        [HideInInspector]
        [UFRequireInstanceMethod("LanguageChanged")]
        public bool _BindLanguage = true;
        [UFToggleGroup("AutoPlay")]
		[HideInInspector]
        [UFRequireInstanceMethod("AutoPlayChanged")]
        public bool _BindAutoPlay = true;
        public override ViewModel CreateModel()
		{
				return RequestViewModel(GameManager.Container.Resolve<LanguageScreenController>());
		}
                             
        public virtual void LanguageChanged(Lang value) { /* Do nothing */ }
        public virtual void AutoPlayChanged(bool value) { /* Do nothing */ }
    
		public override void Bind()
		{
			base.Bind();
		
			if (_BindLanguage) ViewBindings.BindProperty(this, LanguageScreen._LanguageProperty, LanguageChanged, true);
			if (_BindAutoPlay) ViewBindings.BindProperty(this, LanguageScreen._AutoPlayProperty, AutoPlayChanged, true);
		}
				
		protected override void InitializeViewModel(ViewModel viewModel)
		{
			base.InitializeViewModel(viewModel);
		
			// The cast throws if the view model passed in is not a LanguageScreenViewModel.
			LanguageScreenViewModel viewModelInstance = (LanguageScreenViewModel)viewModel;

            viewModelInstance.Language = _Language;
            viewModelInstance.AutoPlay = _AutoPlay;
        }
	}
}
