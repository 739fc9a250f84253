/*
 * Root UI view holding a MainMenu reference; its screen overrides and Bind only call the base
 * class and add no behaviour.
 */
using UniRx;
using UnityEngine;
using UnityEngine.UI;

namespace boots {
	public class UIRootView : UIRootViewViewBase
	{

		public GameObject MainMenu;

		public override ViewBase CreateScreensView(MenuScreenViewModel item)
		{
			return base.CreateScreensView(item);
		}

		public override void ScreensAdded(ViewBase item)
		{
			base.ScreensAdded(item);
		}

		public override void ScreensRemoved(ViewBase item)
		{
			base.ScreensRemoved(item);
		}

        public override void Bind()
        {
            base.Bind();
            
        }

	}
}
