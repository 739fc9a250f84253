/*
 * Models a two-state machine that starts in Heads, where one Flip trigger moves it between Heads
 * and Tails in either direction. Each trigger and state is created on first read and then reused.
 * Compose wires the two transitions between those cached instances and lists both states.
 */
using System.Collections.Generic;
using Invert.StateMachine;

namespace boots
{
	/// <summary>
	/// A two-sided machine: each Flip turns Heads to Tails and Tails to Heads.
	/// </summary>
	public class DualStateMachineBase : StateMachine
	{
		private StateMachineTrigger _Flip;
		private Heads _Heads;
		private Tails _Tails;
		
		public DualStateMachineBase(ViewModel vm, string propertyName) : base(vm, propertyName)
		{
		}
		
		public override State StartState
		{
			get
			{
				return this.Heads;
			}
		}
		
		public virtual StateMachineTrigger Flip
		{
			get
			{
				if (this._Flip == null)
				{
					this._Flip = new StateMachineTrigger(this, "Flip");
				}
				return this._Flip;
			}
		}
		
		public virtual Heads Heads
		{
			get
			{
				// Caching matters here: StartState, Compose and the states list must all see the
				// same Heads object, or the transitions would point at a state the machine never
				// holds.
				if (this._Heads == null)
				{
					this._Heads = new Heads();
				}
				return this._Heads;
			}
		}
		
		public virtual Tails Tails
		{
			get
			{
				if (this._Tails == null)
				{
					this._Tails = new Tails();
				}
				return this._Tails;
			}
		}
		
		protected override void Compose(List<State> states)
		{
			base.Compose(states);
			// Both transitions carry the name "Flip", one for each direction: Heads to Tails here,
			// and Tails to Heads below.
			this.Heads.Flip = new StateTransition("Flip", this.Heads, this.Tails);
			this.Transitions.Add(this.Heads.Flip);
			this.Tails.Flip = new StateTransition("Flip", this.Tails, this.Heads);
			this.Transitions.Add(this.Tails.Flip);
			states.Add(this.Heads);
			states.Add(this.Tails);
		}
	}
}
