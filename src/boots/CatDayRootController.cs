/*
 * Ends the cat-day game once every menu item has been pressed. Each item added to MenuItems gets a
 * subscription that checks the whole collection whenever that item becomes pressed. Win then shows
 * a try-again screen whose callback resets the root, which hides the menu and resets every item.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Linq;
using Invert.Common;
using Invert.Data;
using Invert.StateMachine;

using UniRx;

/// <summary>
/// Bundles what ShowMenu receives: the screen Name, the text to show, and the action it can call
/// back.
/// </summary>
public class MenuCallback
{
	public string message;
	public object modelArg;
	public string Name;
	public Action<string> callBack;
}
namespace boots{
    public class CatDayRootController : CatDayRootControllerBase{

		public override void InitializeCatDayRoot(CatDayRootViewModel catDayRoot)
        {
			ViewBindings.BindCollection(catDayRoot, 
				catDayRoot.MenuItems, 
				item => 
				{
					item.PressedProperty.Subscribe(p =>
					{
						if(p)
							CheckMenu(catDayRoot);
					});
				},
				item =>
			    {


				});
        }
		
		void CheckMenu(CatDayRootViewModel catDayRoot)
		{
			var pressd = catDayRoot.MenuItems.Where( item => item.Pressed );
			// The count must equal the collection size: with three items and only two pressed,
			// nothing happens.
			if(pressd.Count() == catDayRoot.MenuItems.Count)
			{
				Win(catDayRoot);
			}
		}

		public override void Win ( CatDayRootViewModel catDayRoot )
		{
			base.Win( catDayRoot );
			var mc = new MenuCallback();
			mc.callBack = str => Reset(catDayRoot);
			mc.Name = "TryAgainScreen";
			mc.message = "Spent a day with the cat!";
			UIRoot.ShowMenu.Execute(mc);
		}

		public override void Reset ( CatDayRootViewModel catDayRoot )
		{
			base.Reset( catDayRoot );
			UIRoot.HideMenu.Execute();
			foreach( var item in catDayRoot.MenuItems )
			{
				item.Reset.Execute();
			}
		}
	}
}
