/*
 * View model for one container of scene tiles, holding TransitionTilesViewModel items and three
 * string lists of transition names, paid transitions and game transitions, plus a CheckList
 * command. Bind creates the four collections and attaches TransitionTilesCollectionChanged to the
 * tile collection only.
 */
using System.Collections.Specialized;
using UnityEngine;
using UniRx;

namespace boots {
    [DiagramInfo("PussInBoots")]
    public class SelectContainerViewModelBase : ViewModel {
        public ModelCollection<TransitionTilesViewModel> _TransitionTilesProperty;
        public ModelCollection<string> _TransitionNamesProperty;
        public ModelCollection<string> _PaidTransitionsProperty;
        public ModelCollection<string> _GameTransitionsProperty;
    
        protected CommandWithSender<SelectContainerViewModel> _CheckList;
    
        public SelectContainerViewModelBase(SelectContainerControllerBase controller, bool initialize = true) : base(controller, initialize) {
        }
    
        public SelectContainerViewModelBase() {
        }
    
        public override void Bind() {
            base.Bind();
            _TransitionTilesProperty = new ModelCollection<TransitionTilesViewModel>(this, "TransitionTiles");
            // Attached before the string lists are created; the handler only sees changes to the
            // tile collection.
            _TransitionTilesProperty.CollectionChanged += TransitionTilesCollectionChanged;
            _TransitionNamesProperty = new ModelCollection<string>(this, "TransitionNames");
            _PaidTransitionsProperty = new ModelCollection<string>(this, "PaidTransitions");
            _GameTransitionsProperty = new ModelCollection<string>(this, "GameTransitions");
        }
    
        /// <summary>
        /// Does nothing here; an override receives the change arguments.
        /// </summary>
        protected virtual void TransitionTilesCollectionChanged(NotifyCollectionChangedEventArgs args) {
        }
    }
}
