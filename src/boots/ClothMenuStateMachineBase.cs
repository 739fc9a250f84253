/*
 * Defines the clothing menu's five states and five triggers and, in Compose, the eight transitions
 * that join them. Triggers and states are made on the first read of their properties and kept
 * after, so every read returns the same instance. The menu is a star: Root leads to each page, and
 * each page leads only back to Root.
 */
using System.Collections.Generic;
using Invert.StateMachine;

namespace boots
{
	/// <summary>
	/// The clothing menu's machine: from Root to one body part's page, and Back to Root.
	/// </summary>
	public class ClothMenuStateMachineBase : StateMachine
	{
		/// <summary>
		/// Backing fields stay null until their property is first read.
		/// </summary>
		private StateMachineTrigger _ToHead;
		private StateMachineTrigger _ToLegs;
		private StateMachineTrigger _ToFeet;
		private StateMachineTrigger _ToChest;
		private StateMachineTrigger _Back;
		private Root _Root;
		private Head _Head;
		private Chest _Chest;
		private Legs _Legs;
		private Feet _Feet;
		
		public ClothMenuStateMachineBase(ViewModel vm, string propertyName) : base(vm, propertyName)
		{
		}
		
		/// <summary>
		/// A new machine starts at Root, the only state with more than one way out.
		/// </summary>
		public override State StartState
		{
			get
			{
				return this.Root;
			}
		}
		
		/// <summary>
		/// The name passed here matches the transition name Compose gives Root.ToHead.
		/// </summary>
		public virtual StateMachineTrigger ToHead
		{
			get
			{
				if (this._ToHead == null)
				{
					this._ToHead = new StateMachineTrigger(this, "ToHead");
				}
				return this._ToHead;
			}
		}
		
		public virtual StateMachineTrigger ToLegs
		{
			get
			{
				if (this._ToLegs == null)
				{
					this._ToLegs = new StateMachineTrigger(this, "ToLegs");
				}
				return this._ToLegs;
			}
		}
		
		public virtual StateMachineTrigger ToFeet
		{
			get
			{
				if (this._ToFeet == null)
				{
					this._ToFeet = new StateMachineTrigger(this, "ToFeet");
				}
				return this._ToFeet;
			}
		}
		
		public virtual StateMachineTrigger ToChest
		{
			get
			{
				if (this._ToChest == null)
				{
					this._ToChest = new StateMachineTrigger(this, "ToChest");
				}
				return this._ToChest;
			}
		}
		
		/// <summary>
		/// One Back trigger serves all four pages; Compose gives each page its own Back transition,
		/// all ending at Root, and Root itself has none.
		/// </summary>
		public virtual StateMachineTrigger Back
		{
			get
			{
				if (this._Back == null)
				{
					this._Back = new StateMachineTrigger(this, "Back");
				}
				return this._Back;
			}
		}
		
		public virtual Root Root
		{
			get
			{
				if (this._Root == null)
				{
					this._Root = new Root();
				}
				return this._Root;
			}
		}
		
		public virtual Head Head
		{
			get
			{
				if (this._Head == null)
				{
					this._Head = new Head();
				}
				return this._Head;
			}
		}
		
		public virtual Chest Chest
		{
			get
			{
				if (this._Chest == null)
				{
					this._Chest = new Chest();
				}
				return this._Chest;
			}
		}
		
		public virtual Legs Legs
		{
			get
			{
				if (this._Legs == null)
				{
					this._Legs = new Legs();
				}
				return this._Legs;
			}
		}
		
		public virtual Feet Feet
		{
			get
			{
				if (this._Feet == null)
				{
					this._Feet = new Feet();
				}
				return this._Feet;
			}
		}
		
		/// <summary>
		/// Moving from one page to another takes two steps: going from Head to Legs is Back, then
		/// ToLegs, because no page has a transition named ToHead, ToLegs, ToFeet or ToChest.
		/// </summary>
		protected override void Compose(List<State> states)
		{
			base.Compose(states);
			this.Root.ToHead = new StateTransition("ToHead", this.Root, this.Head);
			this.Transitions.Add(this.Root.ToHead);
			this.Root.ToLegs = new StateTransition("ToLegs", this.Root, this.Legs);
			this.Transitions.Add(this.Root.ToLegs);
			this.Root.ToFeet = new StateTransition("ToFeet", this.Root, this.Feet);
			this.Transitions.Add(this.Root.ToFeet);
			this.Root.ToChest = new StateTransition("ToChest", this.Root, this.Chest);
			this.Transitions.Add(this.Root.ToChest);
			// Each page's only transition, Back, leads to Root.
			this.Head.Back = new StateTransition("Back", this.Head, this.Root);
			this.Transitions.Add(this.Head.Back);
			this.Chest.Back = new StateTransition("Back", this.Chest, this.Root);
			this.Transitions.Add(this.Chest.Back);
			this.Legs.Back = new StateTransition("Back", this.Legs, this.Root);
			this.Transitions.Add(this.Legs.Back);
			this.Feet.Back = new StateTransition("Back", this.Feet, this.Root);
			this.Transitions.Add(this.Feet.Back);
			// States are added after the transitions: Root first, then the pages in the order
			// Head, Chest, Legs, Feet.
			states.Add(this.Root);
			states.Add(this.Head);
			states.Add(this.Chest);
			states.Add(this.Legs);
			states.Add(this.Feet);
		}
	}
}
