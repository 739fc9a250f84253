/*
 * Base view model for the master cat, which ties a GameState machine to page-start and menu-open
 * flags and a collection of cat view models. Bind creates them and hooks collection changes to
 * CatCollectionChanged. It then subscribes PageStarted to Play, the WinGame command to WinGame,
 * MenuOpen to Menu and ResetGame to Reset.
 */
using System;
using UnityEngine;

namespace boots
{
	[DiagramInfo("PussInBoots")]
	public class MasterCatViewModelBase : ViewModel
	{
		public GameState _gameStateProperty;
		public P<bool> _PageStartedProperty;
		public P<bool> _MenuOpenProperty;
		public ModelCollection<CatViewModel> _CatProperty;
		protected CommandWithSender<MasterCatViewModel> _ResetGame;
		protected CommandWithSender<MasterCatViewModel> _CatSing;
		protected CommandWithSender<MasterCatViewModel> _WinGame;
		public MasterCatViewModelBase(MasterCatControllerBase controller, bool initialize = true)
			: base(controller, initialize)
		{
		}
		public MasterCatViewModelBase()
		{
		}
		public override void Bind()
		{
			base.Bind();
			_gameStateProperty = new GameState(this, "gameState");
			_PageStartedProperty = new P<bool>(this, "PageStarted");
			_MenuOpenProperty = new P<bool>(this, "MenuOpen");
			_CatProperty = new ModelCollection<CatViewModel>(this, "Cat");
			_CatProperty.CollectionChanged += CatCollectionChanged;
			// These subscriptions have to follow the creation of _gameStateProperty, because they
			// read its transitions.
			_PageStartedProperty.Subscribe((_gameStateProperty.Play));
			_WinGame.Subscribe((_gameStateProperty.WinGame));
			_MenuOpenProperty.Subscribe((_gameStateProperty.Menu));
			_ResetGame.Subscribe((_gameStateProperty.Reset));
		}
		/// <summary>
		/// Empty unless overridden; receives every change to the Cat collection.
		/// </summary>
		protected virtual void CatCollectionChanged(System.Collections.Specialized.NotifyCollectionChangedEventArgs args)
		{
		}
	}
}
