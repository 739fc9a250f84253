/*
 * View base for the transition tiles, which gets its view model from TransitionTilesController in
 * GameManager.Container. Bind connects the IsForPurchase property to IsForPurchaseChanged and the
 * LangChange command to LangChangeExecuted, each only while its _Bind flag is set. Both hooks are
 * empty virtual methods for subclasses to override.
 */
using UnityEngine;
using UniRx;
using System.Xml.Schema;

namespace boots {
	public class TransitionTilesViewViewBase : TransitionTilesViewBase 
	{
		public TransitionTilesViewViewBase() : base() { }

        [UFToggleGroup("IsForPurchase")]
        [HideInInspector]
        [UFRequireInstanceMethod("IsForPurchaseChanged")]
        public bool _BindIsForPurchase = true;
        [HideInInspector]
        [UFToggleGroup("LangChange")]
        public bool _BindLangChange = true;
        public override ViewModel CreateModel()
		{
				return RequestViewModel(GameManager.Container.Resolve<TransitionTilesController>());
		}
                             
        public virtual void IsForPurchaseChanged(bool value) { /* Do nothing */ }

        public virtual void LangChangeExecuted() { /* Do nothing */ }
    
		public override void Bind()
		{
			base.Bind();
		
			if (_BindIsForPurchase) ViewBindings.BindProperty(this, TransitionTiles._IsForPurchaseProperty, IsForPurchaseChanged, true);
			if (_BindLangChange) ViewBindings.BindCommandExecuted(this, TransitionTiles.LangChange, LangChangeExecuted);
		}
				
	}
}
