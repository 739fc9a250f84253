/*
 * Root game view model holding lives, score, the player, a game-over flag and a gatherables
 * collection, with Restart, FullRestart and GameWin commands. Bind creates each property, hooks
 * the gatherables change handler, then makes GameOver a computed property through ResetGameOver,
 * using ComputeGameOver and the properties GetGameOverDependents yields, by default only Lives.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Collections.Specialized;
using UnityEngine;
using UniRx;

namespace boots {
    [DiagramInfo("PussInBoots")]
    public class JumpCatRootViewModelBase : ViewModel {
    
        public P<int> _LivesProperty;
        public P<int> _ScoreProperty;
        public P<JumpCatViewModel> _PlayerProperty;
        public P<bool> _GameOverProperty;
        public ModelCollection<GatherableViewModel> _GatherablesProperty;
    
        protected CommandWithSender<JumpCatRootViewModel> _Restart;
        protected CommandWithSender<JumpCatRootViewModel> _FullRestart;
        protected CommandWithSender<JumpCatRootViewModel> _GameWin;
    
        public JumpCatRootViewModelBase(JumpCatRootControllerBase controller, bool initialize = true) : base(controller, initialize) {
        }
    
        public JumpCatRootViewModelBase() {
        }
    
        public override void Bind() {
            base.Bind();
            _LivesProperty = new P<int>(this, "Lives");
            _ScoreProperty = new P<int>(this, "Score");
            _PlayerProperty = new P<JumpCatViewModel>(this, "Player");
            _GameOverProperty = new P<bool>(this, "GameOver");
            _GatherablesProperty = new ModelCollection<GatherableViewModel>(this, "Gatherables");
            _GatherablesProperty.CollectionChanged += GatherablesCollectionChanged;
    
            // Must come after the properties above exist, since the computation targets
            // _GameOverProperty and depends on _LivesProperty.
            ResetGameOver();
        }
    
        private IDisposable _GameOverDisposable;
        public virtual void ResetGameOver() {
            // Disposes the subscription from a previous call before making a new one, so the field
            // only ever holds the latest.
            if (_GameOverDisposable != null) {
                _GameOverDisposable.Dispose();
            }
    
            // Recomputes GameOver through ComputeGameOver whenever a yielded dependent changes,
            // and ties the subscription's lifetime to this view model.
            _GameOverDisposable = _GameOverProperty.ToComputed(ComputeGameOver, GetGameOverDependents().ToArray()).DisposeWith(this);
        }
    
    
        /// <summary>
        /// Empty by default; an override receives each change to the gatherables collection.
        /// </summary>
        protected virtual void GatherablesCollectionChanged(NotifyCollectionChangedEventArgs args) {
        }
    
        public virtual bool ComputeGameOver() {
            // Default never reports game over; an override supplies the real rule.
            return false;
        }
    
        public virtual IEnumerable<IObservableProperty> GetGameOverDependents() {
            yield return _LivesProperty;
        }
    }
}
