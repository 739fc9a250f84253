using UnityEngine;
using System;
using UniRx;

/// <summary>
/// Menu requests and menu state on one shared instance, created on first use.
/// </summary>
public class MenuEvents
{
	private static MenuEvents _inst;

	public Subject<string> showMenu = new Subject<string>();		//screen name to show
	public Subject<Unit> hideMenu = new Subject<Unit>();
	/// <summary>
	/// Screen name, message and the callback the screen's buttons run.
	/// </summary>
	public Subject<Tuple<string, string, Action<string>>> showMenuWithMessage = new Subject<Tuple<string, string, Action<string>>>();
	public Subject<string> viewingMenuPage = new Subject<string>();	//name of the screen shown
	public Subject<bool> menuOpenState = new Subject<bool>();

	public static MenuEvents instance
	{
		get
		{
			if (_inst == null) 
				_inst = new MenuEvents();

			return _inst;
		}
	}
}
