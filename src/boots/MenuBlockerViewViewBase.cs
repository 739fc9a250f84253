/*
 * View base on the UI root that follows its MenuOpen property. CreateModel resolves
 * UIRootController from GameManager.Container. When _BindMenuOpen is set, Bind routes MenuOpen
 * changes to the virtual MenuOpenChanged, which does nothing until a subclass overrides it.
 */
using UnityEngine;
using UniRx;
using System.Xml.Schema;

namespace boots {
	public class MenuBlockerViewViewBase : UIRootViewBase 
	{
		public MenuBlockerViewViewBase() : base() { }

        [UFToggleGroup("MenuOpen")]
        [HideInInspector]
        [UFRequireInstanceMethod("MenuOpenChanged")]
        public bool _BindMenuOpen = true;
        public override ViewModel CreateModel()
		{
				return RequestViewModel(GameManager.Container.Resolve<UIRootController>());
		}
                             
        public virtual void MenuOpenChanged(bool value) { /* Do nothing */ }
    
		public override void Bind()
		{
			base.Bind();
		
			if (_BindMenuOpen) ViewBindings.BindProperty(this, UIRoot._MenuOpenProperty, MenuOpenChanged, true);
		}
				
	}
}
