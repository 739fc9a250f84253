/*
 * Defines the states and triggers of the cat's motion machine and, in Compose, the transitions
 * between them. Each trigger and state object is made on the first read of its property and then
 * kept, so repeated reads return the same instance. Compose registers ten transitions and then
 * adds the four states in a fixed order. A trigger name may belong to more than one transition, as
 * Jump, Die and Stop do.
 */
using System.Collections.Generic;
using Invert.StateMachine;

namespace boots
{
	/// <summary>
	/// The jumping cat's machine: standing, running, in the air or dead. Landing from a jump runs on; Stop
	/// stands still; Reset brings a dead cat back to standing.
	/// </summary>
	public class CatMotionStateBase : StateMachine
	{
		private StateMachineTrigger _Run;
		private StateMachineTrigger _Jump;
		private StateMachineTrigger _Die;
		private StateMachineTrigger _Reset;
		private StateMachineTrigger _Stop;
		private StateMachineTrigger _Land;
		private StateMachineTrigger _Fall;
		private CatStationary _CatStationary;
		private Running _Running;
		private InAir _InAir;
		private Dead _Dead;
		
		public CatMotionStateBase(ViewModel vm, string propertyName) : base(vm, propertyName)
		{
		}
		
		/// <summary>
		/// A new machine starts standing, where only Run and Jump lead out.
		/// </summary>
		public override State StartState
		{
			get
			{
				return this.CatStationary;
			}
		}
		
		/// <summary>
		/// The string given here is the same name Compose gives the Run transition; the Die, Jump
		/// and Stop triggers likewise share their names with two transitions each.
		/// </summary>
		public virtual StateMachineTrigger Run
		{
			get
			{
				if (this._Run == null)
				{
					this._Run = new StateMachineTrigger(this, "Run");
				}
				return this._Run;
			}
		}
		
		public virtual StateMachineTrigger Jump
		{
			get
			{
				if (this._Jump == null)
				{
					this._Jump = new StateMachineTrigger(this, "Jump");
				}
				return this._Jump;
			}
		}
		
		public virtual StateMachineTrigger Die
		{
			get
			{
				if (this._Die == null)
				{
					this._Die = new StateMachineTrigger(this, "Die");
				}
				return this._Die;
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
		
		public virtual StateMachineTrigger Stop
		{
			get
			{
				if (this._Stop == null)
				{
					this._Stop = new StateMachineTrigger(this, "Stop");
				}
				return this._Stop;
			}
		}
		
		public virtual StateMachineTrigger Land
		{
			get
			{
				if (this._Land == null)
				{
					this._Land = new StateMachineTrigger(this, "Land");
				}
				return this._Land;
			}
		}
		
		public virtual StateMachineTrigger Fall
		{
			get
			{
				if (this._Fall == null)
				{
					this._Fall = new StateMachineTrigger(this, "Fall");
				}
				return this._Fall;
			}
		}
		
		public virtual CatStationary CatStationary
		{
			get
			{
				if (this._CatStationary == null)
				{
					this._CatStationary = new CatStationary();
				}
				return this._CatStationary;
			}
		}
		
		public virtual Running Running
		{
			get
			{
				if (this._Running == null)
				{
					this._Running = new Running();
				}
				return this._Running;
			}
		}
		
		public virtual InAir InAir
		{
			get
			{
				if (this._InAir == null)
				{
					this._InAir = new InAir();
				}
				return this._InAir;
			}
		}
		
		public virtual Dead Dead
		{
			get
			{
				if (this._Dead == null)
				{
					this._Dead = new Dead();
				}
				return this._Dead;
			}
		}
		
		/// <summary>
		/// Ten transitions in all. Trace: standing, Jump goes to InAir, Land goes to Running, Fall
		/// goes back to InAir, Die goes to Dead, and Reset returns to CatStationary.
		/// </summary>
		protected override void Compose(List<State> states)
		{
			base.Compose(states);
			this.CatStationary.Run = new StateTransition("Run", this.CatStationary, this.Running);
			this.Transitions.Add(this.CatStationary.Run);
			this.CatStationary.Jump = new StateTransition("Jump", this.CatStationary, this.InAir);
			this.Transitions.Add(this.CatStationary.Jump);
			// Die is defined only from Running and InAir; CatStationary has no Die transition.
			this.Running.Die = new StateTransition("Die", this.Running, this.Dead);
			this.Transitions.Add(this.Running.Die);
			this.Running.Stop = new StateTransition("Stop", this.Running, this.CatStationary);
			this.Transitions.Add(this.Running.Stop);
			this.Running.Jump = new StateTransition("Jump", this.Running, this.InAir);
			this.Transitions.Add(this.Running.Jump);
			// Jump and Fall both take Running to InAir and differ only in name.
			this.Running.Fall = new StateTransition("Fall", this.Running, this.InAir);
			this.Transitions.Add(this.Running.Fall);
			this.InAir.Die = new StateTransition("Die", this.InAir, this.Dead);
			this.Transitions.Add(this.InAir.Die);
			this.InAir.Land = new StateTransition("Land", this.InAir, this.Running);
			this.Transitions.Add(this.InAir.Land);
			// Stop from the air leads straight to CatStationary, not through Running.
			this.InAir.Stop = new StateTransition("Stop", this.InAir, this.CatStationary);
			this.Transitions.Add(this.InAir.Stop);
			// Reset is the only transition out of Dead.
			this.Dead.Reset = new StateTransition("Reset", this.Dead, this.CatStationary);
			this.Transitions.Add(this.Dead.Reset);
			// The four states are added only after every transition has been registered.
			states.Add(this.CatStationary);
			states.Add(this.Running);
			states.Add(this.InAir);
			states.Add(this.Dead);
		}
	}
}
