/*
 * Defines a five-state game flow that starts in WaitingPageStart. Compose links the states with
 * seven named transitions, each pairing a trigger name with a source state, and adds each one to
 * the machine's Transitions before listing the states. Triggers and states are created on first
 * read and cached, so every reference resolves to the same instance. A traced path runs
 * WaitingPageStart, then Play to Playing, Menu to MenuOpen, Play to Playing, LouseGame to Louse,
 * and Reset back to Playing.
 */
using System.Collections.Generic;
using Invert.StateMachine;

namespace boots
{
	/// <summary>
	/// A mini-game's machine: it waits for the page to start, plays, pauses in the menu, and ends in
	/// Win or Louse; Reset takes an ended game back to Playing.
	/// </summary>
	public class GameStateBase : StateMachine
	{
		private StateMachineTrigger _Play;
		private StateMachineTrigger _WinGame;
		private StateMachineTrigger _Menu;
		private StateMachineTrigger _LouseGame;
		private StateMachineTrigger _Reset;
		private WaitingPageStart _WaitingPageStart;
		private Playing _Playing;
		private MenuOpen _MenuOpen;
		private Win _Win;
		private Louse _Louse;
		
		public GameStateBase(ViewModel vm, string propertyName) : base(vm, propertyName)
		{
		}
		
		public override State StartState
		{
			get
			{
				return this.WaitingPageStart;
			}
		}
		
		public virtual StateMachineTrigger Play
		{
			get
			{
				if (this._Play == null)
				{
					this._Play = new StateMachineTrigger(this, "Play");
				}
				return this._Play;
			}
		}
		
		public virtual StateMachineTrigger WinGame
		{
			get
			{
				if (this._WinGame == null)
				{
					this._WinGame = new StateMachineTrigger(this, "WinGame");
				}
				return this._WinGame;
			}
		}
		
		public virtual StateMachineTrigger Menu
		{
			get
			{
				if (this._Menu == null)
				{
					this._Menu = new StateMachineTrigger(this, "Menu");
				}
				return this._Menu;
			}
		}
		
		public virtual StateMachineTrigger LouseGame
		{
			get
			{
				if (this._LouseGame == null)
				{
					this._LouseGame = new StateMachineTrigger(this, "LouseGame");
				}
				return this._LouseGame;
			}
		}
		
		public virtual StateMachineTrigger Reset
		{
			get
			{
				if (this._Reset == null)
				{
					this._Reset = new StateMachineTrigger(this, "Reset");
				}
				return this._Reset;
			}
		}
		
		public virtual WaitingPageStart WaitingPageStart
		{
			get
			{
				if (this._WaitingPageStart == null)
				{
					this._WaitingPageStart = new WaitingPageStart();
				}
				return this._WaitingPageStart;
			}
		}
		
		public virtual Playing Playing
		{
			get
			{
				if (this._Playing == null)
				{
					this._Playing = new Playing();
				}
				return this._Playing;
			}
		}
		
		public virtual MenuOpen MenuOpen
		{
			get
			{
				if (this._MenuOpen == null)
				{
					this._MenuOpen = new MenuOpen();
				}
				return this._MenuOpen;
			}
		}
		
		public virtual Win Win
		{
			get
			{
				if (this._Win == null)
				{
					this._Win = new Win();
				}
				return this._Win;
			}
		}
		
		public virtual Louse Louse
		{
			get
			{
				if (this._Louse == null)
				{
					this._Louse = new Louse();
				}
				return this._Louse;
			}
		}
		
		protected override void Compose(List<State> states)
		{
			base.Compose(states);
			// Play is the only way out of WaitingPageStart, and Compose builds no transition back
			// into it, so the start state is passed through once.
			this.WaitingPageStart.Play = new StateTransition("Play", this.WaitingPageStart, this.Playing);
			this.Transitions.Add(this.WaitingPageStart.Play);
			// A second transition named Play resumes from MenuOpen to Playing, and MenuOpen has no
			// other way out.
			this.MenuOpen.Play = new StateTransition("Play", this.MenuOpen, this.Playing);
			this.Transitions.Add(this.MenuOpen.Play);
			// Playing is the only state with three exits: winning, opening the menu, or losing.
			this.Playing.WinGame = new StateTransition("WinGame", this.Playing, this.Win);
			this.Transitions.Add(this.Playing.WinGame);
			this.Playing.Menu = new StateTransition("Menu", this.Playing, this.MenuOpen);
			this.Transitions.Add(this.Playing.Menu);
			this.Playing.LouseGame = new StateTransition("LouseGame", this.Playing, this.Louse);
			this.Transitions.Add(this.Playing.LouseGame);
			// Win and Louse each have only Reset, which leads back to Playing rather than to
			// WaitingPageStart, so a new round does not wait in WaitingPageStart again.
			this.Win.Reset = new StateTransition("Reset", this.Win, this.Playing);
			this.Transitions.Add(this.Win.Reset);
			this.Louse.Reset = new StateTransition("Reset", this.Louse, this.Playing);
			this.Transitions.Add(this.Louse.Reset);
			// The states are listed after the transitions. Each getter returns its cached
			// instance, so the listed states are the same objects the transitions connect.
			states.Add(this.WaitingPageStart);
			states.Add(this.Playing);
			states.Add(this.MenuOpen);
			states.Add(this.Win);
			states.Add(this.Louse);
		}
	}
}
