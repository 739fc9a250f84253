/*
 * Scene-selection menu view model holding a prefab folder name, the page being viewed, several
 * boolean flags, a collection of SelectContainerViewModel items and three string lists of
 * transition, paid and game page names. Its commands go to a named page, move forward and back,
 * and initialize the transition list. Bind creates every member and hooks a change handler to the
 * container collection only.
 */
using System.Collections.Specialized;
using UnityEngine;
using UniRx;

namespace boots {
    [DiagramInfo("PussInBoots")]
    public class SceneSelectScreenViewModelBase : MenuScreenViewModel {
        public P<string> _PrefabFolderNameProperty;
        public P<string> _ViewingPageProperty;
        public P<bool> _InitializedProperty;
        public P<bool> _ForwardSelectedProperty;
        public P<bool> _CanTurnPagesProperty;
        public P<bool> _AutoPlayOnProperty;
        public P<bool> _GamesDisabledProperty;
        public ModelCollection<SelectContainerViewModel> _SceneContainersProperty;
        public ModelCollection<string> _FullTransitionListProperty;
        public ModelCollection<string> _PaidPageListProperty;
        public ModelCollection<string> _GamesPageListProperty;
    
        /// <summary>
        /// Carries the target page name as its string argument, next to the screen as sender.
        /// </summary>
        protected CommandWithSenderAndArgument<SceneSelectScreenViewModel, string> _GoToPage;
        protected CommandWithSender<SceneSelectScreenViewModel> _Forward;
        protected CommandWithSender<SceneSelectScreenViewModel> _Back;
        protected CommandWithSender<SceneSelectScreenViewModel> _InitTransList;
    
        public SceneSelectScreenViewModelBase(SceneSelectScreenControllerBase controller, bool initialize = true) : base(controller, initialize) {
        }
    
        public SceneSelectScreenViewModelBase() {
        }
    
        public override void Bind() {
            base.Bind();
            _PrefabFolderNameProperty = new P<string>(this, "PrefabFolderName");
            _ViewingPageProperty = new P<string>(this, "ViewingPage");
            _InitializedProperty = new P<bool>(this, "Initialized");
            _ForwardSelectedProperty = new P<bool>(this, "ForwardSelected");
            _CanTurnPagesProperty = new P<bool>(this, "CanTurnPages");
            _AutoPlayOnProperty = new P<bool>(this, "AutoPlayOn");
            _GamesDisabledProperty = new P<bool>(this, "GamesDisabled");
            _SceneContainersProperty = new ModelCollection<SelectContainerViewModel>(this, "SceneContainers");
            // Hooked right after creation so each later change to the containers reaches the
            // handler; the three string lists get no handler.
            _SceneContainersProperty.CollectionChanged += SceneContainersCollectionChanged;
            _FullTransitionListProperty = new ModelCollection<string>(this, "FullTransitionList");
            _PaidPageListProperty = new ModelCollection<string>(this, "PaidPageList");
            _GamesPageListProperty = new ModelCollection<string>(this, "GamesPageList");
        }
    
        /// <summary>
        /// Empty by default; an override reacts to container changes.
        /// </summary>
        protected virtual void SceneContainersCollectionChanged(NotifyCollectionChangedEventArgs args) {
        }
    }
}
