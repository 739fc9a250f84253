/*
 * On reset, runs the base reset and then clears the menu item's Pressed flag, so the root's
 * all-pressed check starts over.
 */
using UnityEngine;
using UnityEngine.UI;
using Invert.Common;
using Invert.Data;
using Invert.StateMachine;

using UniRx;

namespace boots{
    public class CatDayMenuItemController : CatDayMenuItemControllerBase{

		public override void InitializeCatDayMenuItem(CatDayMenuItemViewModel catDayMenuItem)
        {
        
        }

		public override void Reset(CatDayMenuItemViewModel catDayMenuItem)
		{
			base.Reset( catDayMenuItem );
			catDayMenuItem.Pressed = false;
		}
	}
}
