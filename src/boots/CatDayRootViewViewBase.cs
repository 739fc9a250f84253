/*
 * Mirrors the CatDayRoot view model's MenuItems collection as child views. Each item view model
 * becomes a view through CreateMenuItemsView, and MenuItemsAdded and MenuItemsRemoved are called
 * as views come and go. _MenuItemsContainer and _MenuItemsSceneFirst are passed to the collection
 * binding unchanged.
 */
using UnityEngine;
using System;
using Invert.MVVM;
using Invert.Core.GraphicDesigner;
namespace boots
{
    public class CatDayRootViewViewBase : CatDayRootViewBase
    {
        
        [UFGroup("MenuItems")]
        [HideInInspector()]
        public bool _MenuItemsSceneFirst = false;
        
        [HideInInspector()]
        [UFGroup("MenuItems")]
        public Transform _MenuItemsContainer;
        
        [HideInInspector()]
        [UFToggleGroup("MenuItems")]
        public bool _BindMenuItems = true;
        
        public CatDayRootViewViewBase()
        {
        }
        
        public override ViewModel CreateModel()
        {
            return this.RequestViewModel(GameManager.Container.Resolve<global::boots.CatDayRootController>(null, false));
        }
        
        /// <summary>
        /// The default builds the view by calling InstantiateView with the item; override this to
        /// build it another way.
        /// </summary>
        public virtual ViewBase CreateMenuItemsView(CatDayMenuItemViewModel item)
        {
            return this.InstantiateView(item);
        }
        
        public virtual void MenuItemsAdded(ViewBase item)
        {
        }
        
        public virtual void MenuItemsRemoved(ViewBase item)
        {
        }
        
        public override void Bind()
        {
            base.Bind();
            if (this._BindMenuItems)
            {
                // The lambda casts with as, so an element that is not a CatDayMenuItemViewModel
                // reaches CreateMenuItemsView as null.
                this.ViewBindings.BindToViewCollection(this, CatDayRoot._MenuItemsProperty, ((Func<ViewModel, ViewBase>)((viewModel) => this.CreateMenuItemsView((viewModel as CatDayMenuItemViewModel)))), new Action<ViewBase>(this.MenuItemsAdded), new Action<ViewBase>(this.MenuItemsRemoved), this._MenuItemsContainer, this._MenuItemsSceneFirst);
            }
        }
    }
}
