/*
 * Binds a view to the JumpCatRoot view model. The integer Lives property goes to LivesChanged. The
 * Gatherables collection is mirrored as child views, created by CreateGatherablesView and reported
 * through GatherablesAdded and GatherablesRemoved. The collection binding receives
 * _GatherablesContainer and _GatherablesSceneFirst as they stand when Bind runs. After the base
 * bindings, Bind adds Lives before Gatherables.
 */
using UnityEngine;
using Invert.MVVM;
using System;
using Invert.StateMachine;
using Invert.Core.GraphicDesigner;
namespace boots
{
    public class JumpCatRootViewViewBase : JumpCatRootViewBase
    {
        
        [HideInInspector()]
        [UFGroup("Gatherables")]
        public bool _GatherablesSceneFirst = false;
        
        /// <summary>
        /// The field's value is passed to the binding inside Bind, so reassigning the field
        /// afterwards does not change the Transform already handed over.
        /// </summary>
        [UFGroup("Gatherables")]
        [HideInInspector()]
        public Transform _GatherablesContainer;
        
        [UFRequireInstanceMethod("LivesChanged")]
        [HideInInspector()]
        [UFToggleGroup("Lives")]
        public bool _BindLives = true;
        
        [HideInInspector()]
        [UFToggleGroup("Gatherables")]
        public bool _BindGatherables = true;
        
        public JumpCatRootViewViewBase()
        {
        }
        
        public override ViewModel CreateModel()
        {
            return this.RequestViewModel(GameManager.Container.Resolve<global::boots.JumpCatRootController>(null, false));
        }
        
        public virtual void LivesChanged(int value)
        {
        }
        
        public virtual ViewBase CreateGatherablesView(GatherableViewModel item)
        {
            // InstantiateView receives null if the collection item was not a GatherableViewModel,
            // because the lambda in Bind casts with as.
            return this.InstantiateView(item);
        }
        
        public virtual void GatherablesAdded(ViewBase item)
        {
        }
        
        public virtual void GatherablesRemoved(ViewBase item)
        {
        }
        
        public override void Bind()
        {
            base.Bind();
            if (this._BindLives)
            {
                this.ViewBindings.BindProperty(this, JumpCatRoot._LivesProperty, this.LivesChanged, true);
            }
            if (this._BindGatherables)
            {
                this.ViewBindings.BindToViewCollection(this, JumpCatRoot._GatherablesProperty, ((Func<ViewModel, ViewBase>)((viewModel) => this.CreateGatherablesView((viewModel as GatherableViewModel)))), new Action<ViewBase>(this.GatherablesAdded), new Action<ViewBase>(this.GatherablesRemoved), this._GatherablesContainer, this._GatherablesSceneFirst);
            }
        }
    }
}
