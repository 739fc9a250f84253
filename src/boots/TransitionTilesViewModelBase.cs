/*
 * View model for a single transition tile with its name, an enabled flag, purchase and game flags,
 * and a non-visible page name. It declares DoTransition and LangChange commands, and Bind creates
 * the five properties without subscribing to either command.
 */
using UnityEngine;
using UniRx;

namespace boots {
    [DiagramInfo("PussInBoots")]
    public class TransitionTilesViewModelBase : ViewModel {
        public P<string> _TransitionNameProperty;
        public P<bool> _IsEnabledProperty;
        public P<string> _NonVisiblePageProperty;
        public P<bool> _IsForPurchaseProperty;
        public P<bool> _IsGameProperty;
    
        protected CommandWithSender<TransitionTilesViewModel> _DoTransition;
        /// <summary>
        /// Passes a Lang value along with the tile as sender.
        /// </summary>
        protected CommandWithSenderAndArgument<TransitionTilesViewModel, Lang> _LangChange;
    
        public TransitionTilesViewModelBase(TransitionTilesControllerBase controller, bool initialize = true) : base(controller, initialize) {
        }
    
        public TransitionTilesViewModelBase() {
        }
    
        public override void Bind() {
            base.Bind();
            _TransitionNameProperty = new P<string>(this, "TransitionName");
            _IsEnabledProperty = new P<bool>(this, "IsEnabled");
            _NonVisiblePageProperty = new P<string>(this, "NonVisiblePage");
            _IsForPurchaseProperty = new P<bool>(this, "IsForPurchase");
            _IsGameProperty = new P<bool>(this, "IsGame");
        }
    }
}
