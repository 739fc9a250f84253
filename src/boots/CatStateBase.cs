/*
 * Defines the three states and three triggers of the cat's machine and wires them together in
 * Compose. Triggers and states are made on the first read of their properties and kept after, so
 * each read returns one shared instance.
 */
using System.Collections.Generic;
using Invert.StateMachine;

namespace boots
{
	/// <summary>
	/// The cat's machine: Idle, walking once tapped, singing when all cats are found, Idle again on Reset.
	/// </summary>
	public class CatStateBase : StateMachine
	{
		private StateMachineTrigger _ToWalk;
		private StateMachineTrigger _ToSing;
		private StateMachineTrigger _Reset;
		private Idle _Idle;
		private Walk _Walk;
		private Sing _Sing;
		
		public CatStateBase(ViewModel vm, string propertyName) : base(vm, propertyName)
		{
		}
		
		/// <summary>
		/// Idle is where a new machine starts; ToWalk is its only way out.
		/// </summary>
		public override State StartState
		{
			get
			{
				return this.Idle;
			}
		}
		
		public virtual StateMachineTrigger ToWalk
		{
			get
			{
				if (this._ToWalk == null)
				{
					this._ToWalk = new StateMachineTrigger(this, "ToWalk");
				}
				return this._ToWalk;
			}
		}
		
		public virtual StateMachineTrigger ToSing
		{
			get
			{
				if (this._ToSing == null)
				{
					this._ToSing = new StateMachineTrigger(this, "ToSing");
				}
				return this._ToSing;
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
		
		public virtual Idle Idle
		{
			get
			{
				if (this._Idle == null)
				{
					this._Idle = new Idle();
				}
				return this._Idle;
			}
		}
		
		public virtual Walk Walk
		{
			get
			{
				if (this._Walk == null)
				{
					this._Walk = new Walk();
				}
				return this._Walk;
			}
		}
		
		public virtual Sing Sing
		{
			get
			{
				if (this._Sing == null)
				{
					this._Sing = new Sing();
				}
				return this._Sing;
			}
		}
		
		/// <summary>
		/// Three transitions form one loop, Idle to Walk to Sing and back to Idle, with each state
		/// having a single way out: Walk can only go on to Sing, and Reset leaves only Sing.
		/// </summary>
		protected override void Compose(List<State> states)
		{
			base.Compose(states);
			this.Idle.ToWalk = new StateTransition("ToWalk", this.Idle, this.Walk);
			this.Transitions.Add(this.Idle.ToWalk);
			this.Walk.ToSing = new StateTransition("ToSing", this.Walk, this.Sing);
			this.Transitions.Add(this.Walk.ToSing);
			this.Sing.Reset = new StateTransition("Reset", this.Sing, this.Idle);
			this.Transitions.Add(this.Sing.Reset);
			// States are listed in loop order, after the transitions exist.
			states.Add(this.Idle);
			states.Add(this.Walk);
			states.Add(this.Sing);
		}
	}
}
