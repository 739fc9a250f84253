/*
 * Binds a UI root view to a model made through a UIRootController from GameManager.Container and,
 * when _BindScreens is set, keeps child views in step with the model's Screens collection.
 */
using UnityEngine;

namespace boots
{
    public class UIRootViewViewBase : UIRootViewBase
    {

        [UFToggleGroup("Screens")]
        [HideInInspector]
        public bool _BindScreens = true;

        [UFGroup("Screens")]
        [HideInInspector]
        public bool _ScreensSceneFirst;

        [UFGroup("Screens")]
        [HideInInspector]
        public Transform _ScreensContainer;

        public override ViewModel CreateModel()
        {
            // The controller is resolved from the shared container each time a model is requested.
            return RequestViewModel(GameManager.Container.Resolve<UIRootController>());
        }

        public virtual ViewBase CreateScreensView(MenuScreenViewModel item)
        {
            return InstantiateView(item);
        }

        /// <summary>
        /// Empty hooks that subclasses can override.
        /// </summary>
        public virtual void ScreensAdded(ViewBase item)
        {

        }

        public virtual void ScreensRemoved(ViewBase item)
        {

        }

        public override void Bind()
        {
            base.Bind();

            if (_BindScreens)
            {
                // Each collection item is cast to MenuScreenViewModel before reaching
                // CreateScreensView; the container and scene-first flag are passed along
                // unchanged.
                ViewBindings.BindToViewCollection<MenuScreenViewModel>(this, UIRoot._ScreensProperty, (viewModel) => CreateScreensView(viewModel as MenuScreenViewModel), ScreensAdded, ScreensRemoved, _ScreensContainer, _ScreensSceneFirst);
            }
        }
    }
}
