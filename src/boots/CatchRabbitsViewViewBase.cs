/*
 * Binds a view to the CatchRabbits view model through four bindings: the Rabbits and SpawnPoints
 * child-view collections, a State property from Invert.StateMachine, and the Spawn command. Each
 * collection pairs a Create...View factory with Added and Removed hooks, and passes its own
 * container Transform and SceneFirst flag to BindToViewCollection. Bind calls base.Bind first,
 * then adds the bindings in the order Rabbits, State, Spawn, SpawnPoints, skipping any whose _Bind
 * flag has been cleared. All hooks are virtual, and all but the two factories are empty.
 */
using UnityEngine;
using Invert.MVVM;
using System;
using Invert.StateMachine;
using Invert.Core.GraphicDesigner;
namespace boots
{
    public class CatchRabbitsViewViewBase : CatchRabbitsViewBase
    {
        
        /// <summary>
        /// Rabbits and SpawnPoints each have their own SceneFirst flag and container, so their
        /// child views can be placed under different Transforms.
        /// </summary>
        [UFGroup("Rabbits")]
        [HideInInspector()]
        public bool _RabbitsSceneFirst = false;
        
        [UFGroup("Rabbits")]
        [HideInInspector()]
        public Transform _RabbitsContainer;
        
        [UFGroup("SpawnPoints")]
        [HideInInspector()]
        public bool _SpawnPointsSceneFirst = false;
        
        [UFGroup("SpawnPoints")]
        [HideInInspector()]
        public Transform _SpawnPointsContainer;
        
        [UFToggleGroup("Rabbits")]
        [HideInInspector()]
        public bool _BindRabbits = true;
        
        [UFToggleGroup("State")]
        [HideInInspector()]
        [UFRequireInstanceMethod("StateChanged")]
        public bool _BindState = true;
        
        [UFToggleGroup("Spawn")]
        [HideInInspector()]
        public bool _BindSpawn = true;
        
        [UFToggleGroup("SpawnPoints")]
        [HideInInspector()]
        public bool _BindSpawnPoints = true;
        
        public CatchRabbitsViewViewBase()
        {
        }
        
        public override ViewModel CreateModel()
        {
            return this.RequestViewModel(GameManager.Container.Resolve<global::boots.CatchRabbitsController>(null, false));
        }
        
        /// <summary>
        /// Builds a rabbit view by calling InstantiateView with the item. The item arrives as null
        /// when the collection holds something that is not a CatchableViewModel.
        /// </summary>
        public virtual ViewBase CreateRabbitsView(CatchableViewModel item)
        {
            return this.InstantiateView(item);
        }
        
        public virtual void RabbitsAdded(ViewBase item)
        {
        }
        
        public virtual void RabbitsRemoved(ViewBase item)
        {
        }
        
        /// <summary>
        /// Receives the State value each time the property binding reports it; empty here.
        /// </summary>
        public virtual void StateChanged(State value)
        {
        }
        
        public virtual void SpawnExecuted()
        {
        }
        
        /// <summary>
        /// Same pattern as CreateRabbitsView, for CatchableSpawnPointViewModel items.
        /// </summary>
        public virtual ViewBase CreateSpawnPointsView(CatchableSpawnPointViewModel item)
        {
            return this.InstantiateView(item);
        }
        
        public virtual void SpawnPointsAdded(ViewBase item)
        {
        }
        
        public virtual void SpawnPointsRemoved(ViewBase item)
        {
        }
        
        public override void Bind()
        {
            base.Bind();
            if (this._BindRabbits)
            {
                // The factory lambda only casts and forwards, so the overridable CreateRabbitsView
                // is the single place where a rabbit view is made.
                this.ViewBindings.BindToViewCollection(this, CatchRabbits._RabbitsProperty, ((Func<ViewModel, ViewBase>)((viewModel) => this.CreateRabbitsView((viewModel as CatchableViewModel)))), new Action<ViewBase>(this.RabbitsAdded), new Action<ViewBase>(this.RabbitsRemoved), this._RabbitsContainer, this._RabbitsSceneFirst);
            }
            if (this._BindState)
            {
                this.ViewBindings.BindProperty(this, CatchRabbits._StateProperty, this.StateChanged, true);
            }
            if (this._BindSpawn)
            {
                this.ViewBindings.BindCommandExecuted(this, CatchRabbits.Spawn, this.SpawnExecuted);
            }
            if (this._BindSpawnPoints)
            {
                this.ViewBindings.BindToViewCollection(this, CatchRabbits._SpawnPointsProperty, ((Func<ViewModel, ViewBase>)((viewModel) => this.CreateSpawnPointsView((viewModel as CatchableSpawnPointViewModel)))), new Action<ViewBase>(this.SpawnPointsAdded), new Action<ViewBase>(this.SpawnPointsRemoved), this._SpawnPointsContainer, this._SpawnPointsSceneFirst);
            }
        }
    }
}
