/*
 * Mirrors the SelectContainer view model's TransitionTiles collection as child views.
 * CreateTransitionTilesView makes a view for each TransitionTilesViewModel. TransitionTilesAdded
 * and TransitionTilesRemoved are empty hooks called for the views the binding adds or removes.
 * CreateModel requests the view model through the resolved SelectContainerController.
 */
using UnityEngine;
using Invert.MVVM;
using System;
using Invert.Core.GraphicDesigner;
namespace boots
{
    public class SelectContainerViewViewBase : SelectContainerViewBase
    {
        
        /// <summary>
        /// _TransitionTilesSceneFirst and _TransitionTilesContainer are only read in Bind, where
        /// they are passed straight to BindToViewCollection.
        /// </summary>
        [HideInInspector()]
        [UFGroup("TransitionTiles")]
        public bool _TransitionTilesSceneFirst = false;
        
        [UFGroup("TransitionTiles")]
        [HideInInspector()]
        public Transform _TransitionTilesContainer;
        
        [HideInInspector()]
        [UFToggleGroup("TransitionTiles")]
        public bool _BindTransitionTiles = true;
        
        public SelectContainerViewViewBase()
        {
        }
        
        public override ViewModel CreateModel()
        {
            return this.RequestViewModel(GameManager.Container.Resolve<global::boots.SelectContainerController>(null, false));
        }
        
        public virtual ViewBase CreateTransitionTilesView(TransitionTilesViewModel item)
        {
            return this.InstantiateView(item);
        }
        
        public virtual void TransitionTilesAdded(ViewBase item)
        {
        }
        
        public virtual void TransitionTilesRemoved(ViewBase item)
        {
        }
        
        public override void Bind()
        {
            base.Bind();
            if (this._BindTransitionTiles)
            {
                // The as cast in the factory lambda passes a non-matching element through as null
                // rather than throwing.
                this.ViewBindings.BindToViewCollection(this, SelectContainer._TransitionTilesProperty, ((Func<ViewModel, ViewBase>)((viewModel) => this.CreateTransitionTilesView((viewModel as TransitionTilesViewModel)))), new Action<ViewBase>(this.TransitionTilesAdded), new Action<ViewBase>(this.TransitionTilesRemoved), this._TransitionTilesContainer, this._TransitionTilesSceneFirst);
            }
        }
    }
}
