/*
 * Ties a MenuScreenView to the TryAgainScreen view model. The TryAgainScreen property casts
 * ViewModelObject to TryAgainScreenViewModel, ViewModelType reports that type, and CreateModel
 * requests it through the resolved TryAgainScreenController. Bind and InitializeViewModel only
 * call their base versions, so all binding and seeding come from the base class.
 */
using UnityEngine;
using Invert.MVVM;
using System;
using Invert.Core.GraphicDesigner;
namespace boots
{
    public class TryAgainScreenAViewViewBase : MenuScreenView
    {
        
        
        public TryAgainScreenAViewViewBase()
        {
        }
        
        public TryAgainScreenViewModel TryAgainScreen
        {
            get
            {
                // Throws InvalidCastException if ViewModelObject holds another type; a null
                // ViewModelObject returns null.
                return ((TryAgainScreenViewModel)(this.ViewModelObject));
            }
            set
            {
                this.ViewModelObject = value;
            }
        }
        
        public override Type ViewModelType
        {
            get
            {
                return typeof(TryAgainScreenViewModel);
            }
        }
        
        public override ViewModel CreateModel()
        {
            return this.RequestViewModel(GameManager.Container.Resolve<global::boots.TryAgainScreenController>(null, false));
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
