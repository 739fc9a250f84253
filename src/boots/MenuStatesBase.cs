/*
 * Models a menu that is either hidden (HideItem, the start state) or Shown, and is toggled by
 * ShowMenu and HideMenu. Each trigger and state is created on first read and cached, so Compose
 * links and lists the same two instances that StartState returns.
 */
using System.Collections.Generic;
using Invert.StateMachine;

namespace boots
{
	/// <summary>
	/// A menu screen's machine: it starts hidden, ShowMenu shows it and HideMenu hides it again.
	/// </summary>
	public class MenuStatesBase : StateMachine
	{
		private StateMachineTrigger _ShowMenu;
		private StateMachineTrigger _HideMenu;
		private HideItem _HideItem;
		private Shown _Shown;
		
		public MenuStatesBase(ViewModel vm, string propertyName) : base(vm, propertyName)
		{
		}
		
		public override State StartState
		{
			get
			{
				return this.HideItem;
			}
		}
		
		public virtual StateMachineTrigger ShowMenu
		{
			get
			{
				if (this._ShowMenu == null)
				{
					this._ShowMenu = new StateMachineTrigger(this, "ShowMenu");
				}
				return this._ShowMenu;
			}
		}
		
		public virtual StateMachineTrigger HideMenu
		{
			get
			{
				if (this._HideMenu == null)
				{
					this._HideMenu = new StateMachineTrigger(this, "HideMenu");
				}
				return this._HideMenu;
			}
		}
		
		public virtual HideItem HideItem
		{
			get
			{
				if (this._HideItem == null)
				{
					this._HideItem = new HideItem();
				}
				return this._HideItem;
			}
		}
		
		public virtual Shown Shown
		{
			get
			{
				if (this._Shown == null)
				{
					this._Shown = new Shown();
				}
				return this._Shown;
			}
		}
		
		protected override void Compose(List<State> states)
		{
			base.Compose(states);
			// Each state has exactly one exit: ShowMenu leaves only HideItem, and HideMenu leaves
			// only Shown. Firing ShowMenu while already Shown therefore has no transition to take.
			this.HideItem.ShowMenu = new StateTransition("ShowMenu", this.HideItem, this.Shown);
			this.Transitions.Add(this.HideItem.ShowMenu);
			this.Shown.HideMenu = new StateTransition("HideMenu", this.Shown, this.HideItem);
			this.Transitions.Add(this.Shown.HideMenu);
			states.Add(this.HideItem);
			states.Add(this.Shown);
		}
	}
}
