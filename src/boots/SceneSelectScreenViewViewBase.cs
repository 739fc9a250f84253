/*
 * Adapts a MenuScreenView to the SceneSelectScreen view model. The class exposes that view model
 * under its own type and seeds seven of its properties from hidden inspector fields. It binds the
 * GoToPage command, the SceneContainers child-view collection and the AutoPlayOn and GamesDisabled
 * booleans. Execute methods send the GoToPage, Forward, Back and InitTransList commands back to
 * the view model. Seeding happens in InitializeViewModel; the bindings are added in Bind after
 * base.Bind. A PrefabOverride component is fetched or added on demand through
 * ViewBindings.EnsureComponent and cached in a serialized field.
 */
using UnityEngine;
using Invert.MVVM;
using System;
using Invert.Core.GraphicDesigner;
namespace boots
{
    public class SceneSelectScreenViewViewBase : MenuScreenView
    {
        
        /// <summary>
        /// Private, serialized and hidden; filled lazily by the PrefabOverride getter, or set
        /// directly through its setter.
        /// </summary>
        [SerializeField()]
        [HideInInspector()]
        private PrefabOverride _PrefabOverride;
        
        [HideInInspector()]
        [UFGroup("SceneContainers")]
        public bool _SceneContainersSceneFirst = false;
        
        [HideInInspector()]
        [UFGroup("SceneContainers")]
        public Transform _SceneContainersContainer;
        
        /// <summary>
        /// InitializeViewModel copies each field in this group into the view model property of the
        /// same name.
        /// </summary>
        [UFGroup("View Model Properties")]
        [HideInInspector()]
        public string _PrefabFolderName;
        
        [UFGroup("View Model Properties")]
        [HideInInspector()]
        public string _ViewingPage;
        
        [UFGroup("View Model Properties")]
        [HideInInspector()]
        public bool _Initialized;
        
        [UFGroup("View Model Properties")]
        [HideInInspector()]
        public bool _ForwardSelected;
        
        [UFGroup("View Model Properties")]
        [HideInInspector()]
        public bool _CanTurnPages;
        
        [HideInInspector()]
        [UFGroup("View Model Properties")]
        public bool _AutoPlayOn;
        
        [UFGroup("View Model Properties")]
        [HideInInspector()]
        public bool _GamesDisabled;
        
        [UFToggleGroup("GoToPage")]
        [HideInInspector()]
        public bool _BindGoToPage = true;
        
        [HideInInspector()]
        [UFToggleGroup("SceneContainers")]
        public bool _BindSceneContainers = true;
        
        /// <summary>
        /// AutoPlayOn is both seeded from _AutoPlayOn and bound back to AutoPlayOnChanged; the same
        /// holds for GamesDisabled.
        /// </summary>
        [UFToggleGroup("AutoPlayOn")]
        [HideInInspector()]
        [UFRequireInstanceMethod("AutoPlayOnChanged")]
        public bool _BindAutoPlayOn = true;
        
        [HideInInspector()]
        [UFRequireInstanceMethod("GamesDisabledChanged")]
        [UFToggleGroup("GamesDisabled")]
        public bool _BindGamesDisabled = true;
        
        public SceneSelectScreenViewViewBase()
        {
        }
        
        public virtual PrefabOverride PrefabOverride
        {
            get
            {
                // The ?? returns the cached component when the field is not null. Otherwise
                // EnsureComponent is called on this GameObject and its result is stored, so later
                // reads reuse it. Assigning null through the setter makes the next read fetch the
                // component again.
                return this._PrefabOverride ?? (this._PrefabOverride = this.ViewBindings.EnsureComponent<PrefabOverride>(this.gameObject));
            }
            set
            {
                this._PrefabOverride = value;
            }
        }
        
        public SceneSelectScreenViewModel SceneSelectScreen
        {
            get
            {
                // A direct cast: a null ViewModelObject gives null, and an object of another view
                // model type throws InvalidCastException.
                return ((SceneSelectScreenViewModel)(this.ViewModelObject));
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
                // Reports the view model type this view expects, matching the cast in the
                // SceneSelectScreen property.
                return typeof(SceneSelectScreenViewModel);
            }
        }
        
        public override ViewModel CreateModel()
        {
            return this.RequestViewModel(GameManager.Container.Resolve<global::boots.SceneSelectScreenController>(null, false));
        }
        
        public virtual void GoToPageExecuted()
        {
        }
        
        public virtual ViewBase CreateSceneContainersView(SelectContainerViewModel item)
        {
            return this.InstantiateView(item);
        }
        
        public virtual void SceneContainersAdded(ViewBase item)
        {
        }
        
        public virtual void SceneContainersRemoved(ViewBase item)
        {
        }
        
        public virtual void AutoPlayOnChanged(bool value)
        {
        }
        
        public virtual void GamesDisabledChanged(bool value)
        {
        }
        
        public override void Bind()
        {
            base.Bind();
            if (this._BindGoToPage)
            {
                this.ViewBindings.BindCommandExecuted(this, SceneSelectScreen.GoToPage, this.GoToPageExecuted);
            }
            if (this._BindSceneContainers)
            {
                // Each SelectContainerViewModel in SceneContainers becomes a view through
                // CreateSceneContainersView, placed using _SceneContainersContainer and
                // _SceneContainersSceneFirst.
                this.ViewBindings.BindToViewCollection(this, SceneSelectScreen._SceneContainersProperty, ((Func<ViewModel, ViewBase>)((viewModel) => this.CreateSceneContainersView((viewModel as SelectContainerViewModel)))), new Action<ViewBase>(this.SceneContainersAdded), new Action<ViewBase>(this.SceneContainersRemoved), this._SceneContainersContainer, this._SceneContainersSceneFirst);
            }
            if (this._BindAutoPlayOn)
            {
                this.ViewBindings.BindProperty(this, SceneSelectScreen._AutoPlayOnProperty, this.AutoPlayOnChanged, true);
            }
            if (this._BindGamesDisabled)
            {
                this.ViewBindings.BindProperty(this, SceneSelectScreen._GamesDisabledProperty, this.GamesDisabledChanged, true);
            }
        }
        
        protected override void InitializeViewModel(ViewModel viewModel)
        {
            // Base initialization runs first, so the assignments below come after whatever base
            // sets.
            base.InitializeViewModel(viewModel);
            // Throws InvalidCastException if handed a view model that is not a
            // SceneSelectScreenViewModel.
            var castedViewModel = ((SceneSelectScreenViewModel)(viewModel));
            castedViewModel.PrefabFolderName = this._PrefabFolderName;
            castedViewModel.ViewingPage = this._ViewingPage;
            castedViewModel.Initialized = this._Initialized;
            castedViewModel.ForwardSelected = this._ForwardSelected;
            castedViewModel.CanTurnPages = this._CanTurnPages;
            castedViewModel.AutoPlayOn = this._AutoPlayOn;
            castedViewModel.GamesDisabled = this._GamesDisabled;
        }
        
        public virtual void ExecuteGoToPage(string arg)
        {
            // Sends arg as the GoToPage command's parameter; the other Execute methods send their
            // commands without one.
            this.ExecuteCommand(SceneSelectScreen.GoToPage, arg);
        }
        
        public virtual void ExecuteForward()
        {
            this.ExecuteCommand(SceneSelectScreen.Forward);
        }
        
        public virtual void ExecuteBack()
        {
            this.ExecuteCommand(SceneSelectScreen.Back);
        }
        
        public virtual void ExecuteInitTransList()
        {
            this.ExecuteCommand(SceneSelectScreen.InitTransList);
        }
    }
}
