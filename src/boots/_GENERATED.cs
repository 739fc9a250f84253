/*
 * Declares the states of several state machines as subclasses of State. Each state keeps its
 * outgoing transitions in private StateTransition fields behind virtual properties and reports a
 * fixed Name equal to its class name. It has one private method per transition that hands the
 * property's current value to the inherited Transition. The fields start as null, and nothing in
 * this file sets them except the property setters; states share no data with one another.
 */
using Invert.StateMachine;

namespace boots
{
	/// <summary>
	/// A state with one outgoing transition, ToWalk.
	/// </summary>
	public class Idle : State
	{
		/// <summary>
		/// Backing field for ToWalk; it stays null until the setter runs, since the constructor
		/// sets nothing.
		/// </summary>
		private StateTransition _ToWalk;
			
		public Idle()
		{
		}
		
		/// <summary>
		/// Virtual, so a subclass can supply its own transition; the private method reads this
		/// property rather than the field and so follows such an override.
		/// </summary>
		public virtual StateTransition ToWalk
		{
			get
			{
				return this._ToWalk;
			}
			set
			{
				this._ToWalk = value;
			}
		}
		/// <summary>
		/// Returns the class name as a fixed string, the pattern every state here follows.
		/// </summary>
		public override string Name
		{
			get
			{
				return "Idle";
			}
		}
				
		/// <summary>
		/// Private and never called inside the class, so only a call by name can reach it.
		/// </summary>
		private void ToWalkTransition()
		{
			// Passes the property's current value as it stands, without checking it for null.
			this.Transition( this.ToWalk );
		}
	}
	
	/// <summary>
	/// One exit, ToSing, declared the same way as Idle's ToWalk.
	/// </summary>
	public class Walk : State
	{
		private StateTransition _ToSing;
			
		public Walk()
		{
		}
		
		public virtual StateTransition ToSing
		{
			get
			{
				return this._ToSing;
			}
			set
			{
				this._ToSing = value;
			}
		}
		public override string Name
		{
			get
			{
				return "Walk";
			}
		}
				
		private void ToSingTransition()
		{
			// Reads ToSing through the virtual property, so an override of that property decides
			// what is passed.
			this.Transition( this.ToSing );
		}
	}
	
	/// <summary>
	/// Its only exit is Reset; Win, Louse and Dead each declare a Reset transition of the same
	/// shape.
	/// </summary>
	public class Sing : State
	{
		private StateTransition _Reset;
			
		public Sing()
		{
		}
		
		public virtual StateTransition Reset
		{
			get
			{
				return this._Reset;
			}
			set
			{
				this._Reset = value;
			}
		}
		public override string Name
		{
			get
			{
				return "Sing";
			}
		}
				
		private void ResetTransition()
		{
			this.Transition( this.Reset );
		}
	}
	
	/// <summary>
	/// Its only exit is HideMenu, while HideItem holds ShowMenu; neither class fixes where its
	/// transition leads.
	/// </summary>
	public class Shown : State
	{
		private StateTransition _HideMenu;
			
		public Shown()
		{
		}
		
		public virtual StateTransition HideMenu
		{
			get
			{
				return this._HideMenu;
			}
			set
			{
				this._HideMenu = value;
			}
		}
		public override string Name
		{
			get
			{
				return "Shown";
			}
		}
				
		private void HideMenuTransition()
		{
			this.Transition( this.HideMenu );
		}
	}
	
	/// <summary>
	/// One exit, ShowMenu, stored and passed on like every other transition here.
	/// </summary>
	public class HideItem : State
	{
		private StateTransition _ShowMenu;
			
		public HideItem()
		{
		}
		
		public virtual StateTransition ShowMenu
		{
			get
			{
				return this._ShowMenu;
			}
			set
			{
				this._ShowMenu = value;
			}
		}
		public override string Name
		{
			get
			{
				return "HideItem";
			}
		}
				
		private void ShowMenuTransition()
		{
			this.Transition( this.ShowMenu );
		}
	}
	
	/// <summary>
	/// Has a choice of three exits: winning, losing or going back to the menu. Each one acts only
	/// if its transition has been assigned.
	/// </summary>
	public class Playing : State
	{
		/// <summary>
		/// The three fields are independent and start as null; setting one does not touch the
		/// others.
		/// </summary>
		private StateTransition _WinGame;
		private StateTransition _Menu;
		/// <summary>
		/// Field, property and private method all spell LouseGame, so a rename must change the
		/// three together.
		/// </summary>
		private StateTransition _LouseGame;
			
		public Playing()
		{
		}
		
		public virtual StateTransition WinGame
		{
			get
			{
				return this._WinGame;
			}
			set
			{
				this._WinGame = value;
			}
		}
		public virtual StateTransition Menu
		{
			get
			{
				return this._Menu;
			}
			set
			{
				this._Menu = value;
			}
		}
		public virtual StateTransition LouseGame
		{
			get
			{
				return this._LouseGame;
			}
			set
			{
				this._LouseGame = value;
			}
		}
		public override string Name
		{
			get
			{
				return "Playing";
			}
		}
				
		private void WinGameTransition()
		{
			this.Transition( this.WinGame );
		}
		
		private void MenuTransition()
		{
			this.Transition( this.Menu );
		}
		
		private void LouseGameTransition()
		{
			this.Transition( this.LouseGame );
		}
	}
	
	/// <summary>
	/// The same single Reset exit as Sing; the two classes differ only in Name.
	/// </summary>
	public class Win : State
	{
		private StateTransition _Reset;
			
		public Win()
		{
		}
		
		public virtual StateTransition Reset
		{
			get
			{
				return this._Reset;
			}
			set
			{
				this._Reset = value;
			}
		}
		public override string Name
		{
			get
			{
				return "Win";
			}
		}
				
		private void ResetTransition()
		{
			this.Transition( this.Reset );
		}
	}
	
	/// <summary>
	/// MenuOpen and WaitingPageStart both offer one exit named Play, declared identically; only
	/// Name tells them apart.
	/// </summary>
	public class MenuOpen : State
	{
		private StateTransition _Play;
			
		public MenuOpen()
		{
		}
		
		public virtual StateTransition Play
		{
			get
			{
				return this._Play;
			}
			set
			{
				this._Play = value;
			}
		}
		public override string Name
		{
			get
			{
				return "MenuOpen";
			}
		}
				
		private void PlayTransition()
		{
			// The property is read at call time, so a Play assigned after construction is the one
			// passed.
			this.Transition( this.Play );
		}
	}
	
	public class WaitingPageStart : State
	{
		private StateTransition _Play;
			
		public WaitingPageStart()
		{
		}
		
		public virtual StateTransition Play
		{
			get
			{
				return this._Play;
			}
			set
			{
				this._Play = value;
			}
		}
		public override string Name
		{
			get
			{
				return "WaitingPageStart";
			}
		}
				
		private void PlayTransition()
		{
			this.Transition( this.Play );
		}
	}
	
	/// <summary>
	/// A single Reset exit, built like Win and Dead.
	/// </summary>
	public class Louse : State
	{
		private StateTransition _Reset;
			
		public Louse()
		{
		}
		
		public virtual StateTransition Reset
		{
			get
			{
				return this._Reset;
			}
			set
			{
				this._Reset = value;
			}
		}
		public override string Name
		{
			get
			{
				return "Louse";
			}
		}
				
		private void ResetTransition()
		{
			this.Transition( this.Reset );
		}
	}
	
	/// <summary>
	/// Four exits, ToHead, ToLegs, ToFeet and ToChest, whose names match the Head, Legs, Feet and
	/// Chest states below; the class itself fixes no target for any of them.
	/// </summary>
	public class Root : State
	{
		/// <summary>
		/// Four independent fields; assigning one leaves the rest null.
		/// </summary>
		private StateTransition _ToHead;
		private StateTransition _ToLegs;
		private StateTransition _ToFeet;
		private StateTransition _ToChest;
			
		public Root()
		{
		}
		
		public virtual StateTransition ToHead
		{
			get
			{
				return this._ToHead;
			}
			set
			{
				this._ToHead = value;
			}
		}
		public virtual StateTransition ToLegs
		{
			get
			{
				return this._ToLegs;
			}
			set
			{
				this._ToLegs = value;
			}
		}
		public virtual StateTransition ToFeet
		{
			get
			{
				return this._ToFeet;
			}
			set
			{
				this._ToFeet = value;
			}
		}
		public virtual StateTransition ToChest
		{
			get
			{
				return this._ToChest;
			}
			set
			{
				this._ToChest = value;
			}
		}
		public override string Name
		{
			get
			{
				return "Root";
			}
		}
				
		private void ToHeadTransition()
		{
			this.Transition( this.ToHead );
		}
		
		private void ToLegsTransition()
		{
			this.Transition( this.ToLegs );
		}
		
		private void ToFeetTransition()
		{
			this.Transition( this.ToFeet );
		}
		
		private void ToChestTransition()
		{
			this.Transition( this.ToChest );
		}
	}
	
	/// <summary>
	/// Head, Chest, Legs and Feet each have a single Back exit declared the same way, and nothing
	/// here fixes where Back leads.
	/// </summary>
	public class Head : State
	{
		private StateTransition _Back;
			
		public Head()
		{
		}
		
		public virtual StateTransition Back
		{
			get
			{
				return this._Back;
			}
			set
			{
				this._Back = value;
			}
		}
		public override string Name
		{
			get
			{
				return "Head";
			}
		}
				
		private void BackTransition()
		{
			// Reads this instance's own property, so two Head instances can hold different Back
			// transitions.
			this.Transition( this.Back );
		}
	}
	
	public class Chest : State
	{
		private StateTransition _Back;
			
		public Chest()
		{
		}
		
		public virtual StateTransition Back
		{
			get
			{
				return this._Back;
			}
			set
			{
				this._Back = value;
			}
		}
		public override string Name
		{
			get
			{
				return "Chest";
			}
		}
				
		private void BackTransition()
		{
			this.Transition( this.Back );
		}
	}
	
	public class Legs : State
	{
		private StateTransition _Back;
			
		public Legs()
		{
		}
		
		public virtual StateTransition Back
		{
			get
			{
				return this._Back;
			}
			set
			{
				this._Back = value;
			}
		}
		public override string Name
		{
			get
			{
				return "Legs";
			}
		}
				
		private void BackTransition()
		{
			this.Transition( this.Back );
		}
	}
	
	/// <summary>
	/// The last of the four Back states, identical to Head apart from Name.
	/// </summary>
	public class Feet : State
	{
		private StateTransition _Back;
			
		public Feet()
		{
		}
		
		public virtual StateTransition Back
		{
			get
			{
				return this._Back;
			}
			set
			{
				this._Back = value;
			}
		}
		public override string Name
		{
			get
			{
				return "Feet";
			}
		}
				
		private void BackTransition()
		{
			this.Transition( this.Back );
		}
	}
	
	/// <summary>
	/// Heads and Tails each hold one Flip transition of the same shape; neither class fixes a
	/// target for it.
	/// </summary>
	public class Heads : State
	{
		private StateTransition _Flip;
			
		public Heads()
		{
		}
		
		public virtual StateTransition Flip
		{
			get
			{
				return this._Flip;
			}
			set
			{
				this._Flip = value;
			}
		}
		public override string Name
		{
			get
			{
				return "Heads";
			}
		}
				
		private void FlipTransition()
		{
			this.Transition( this.Flip );
		}
	}
	
	/// <summary>
	/// Matches Heads member for member; only Name differs.
	/// </summary>
	public class Tails : State
	{
		private StateTransition _Flip;
			
		public Tails()
		{
		}
		
		public virtual StateTransition Flip
		{
			get
			{
				return this._Flip;
			}
			set
			{
				this._Flip = value;
			}
		}
		public override string Name
		{
			get
			{
				return "Tails";
			}
		}
				
		private void FlipTransition()
		{
			this.Transition( this.Flip );
		}
	}
	
	/// <summary>
	/// Two exits, Run and Jump; Running also declares a Jump, but each instance's property is
	/// assigned separately.
	/// </summary>
	public class CatStationary : State
	{
		private StateTransition _Run;
		private StateTransition _Jump;
			
		public CatStationary()
		{
		}
		
		public virtual StateTransition Run
		{
			get
			{
				return this._Run;
			}
			set
			{
				this._Run = value;
			}
		}
		public virtual StateTransition Jump
		{
			get
			{
				return this._Jump;
			}
			set
			{
				this._Jump = value;
			}
		}
		public override string Name
		{
			get
			{
				return "CatStationary";
			}
		}
				
		private void RunTransition()
		{
			this.Transition( this.Run );
		}
		
		private void JumpTransition()
		{
			this.Transition( this.Jump );
		}
	}
	
	/// <summary>
	/// Three exits, Die, Land and Stop; Running shares Die and Stop but has no Land.
	/// </summary>
	public class InAir : State
	{
		private StateTransition _Die;
		private StateTransition _Land;
		/// <summary>
		/// Like every transition field here, it starts as null and changes only through its setter.
		/// </summary>
		private StateTransition _Stop;
			
		public InAir()
		{
		}
		
		public virtual StateTransition Die
		{
			get
			{
				return this._Die;
			}
			set
			{
				this._Die = value;
			}
		}
		public virtual StateTransition Land
		{
			get
			{
				return this._Land;
			}
			set
			{
				this._Land = value;
			}
		}
		public virtual StateTransition Stop
		{
			get
			{
				return this._Stop;
			}
			set
			{
				this._Stop = value;
			}
		}
		public override string Name
		{
			get
			{
				return "InAir";
			}
		}
				
		private void DieTransition()
		{
			this.Transition( this.Die );
		}
		
		private void LandTransition()
		{
			this.Transition( this.Land );
		}
		
		private void StopTransition()
		{
			this.Transition( this.Stop );
		}
	}
	
	/// <summary>
	/// A single Reset exit, the same shape as Sing, Win and Louse.
	/// </summary>
	public class Dead : State
	{
		private StateTransition _Reset;
			
		public Dead()
		{
		}
		
		public virtual StateTransition Reset
		{
			get
			{
				return this._Reset;
			}
			set
			{
				this._Reset = value;
			}
		}
		public override string Name
		{
			get
			{
				return "Dead";
			}
		}
				
		private void ResetTransition()
		{
			this.Transition( this.Reset );
		}
	}
	
	/// <summary>
	/// Has four exits, as Root has, and Fall is found only here.
	/// </summary>
	public class Running : State
	{
		/// <summary>
		/// Die and Stop match InAir's names, and Jump matches CatStationary's; each instance still
		/// keeps its own references.
		/// </summary>
		private StateTransition _Die;
		private StateTransition _Stop;
		private StateTransition _Jump;
		private StateTransition _Fall;
			
		public Running()
		{
		}
		
		public virtual StateTransition Die
		{
			get
			{
				return this._Die;
			}
			set
			{
				this._Die = value;
			}
		}
		public virtual StateTransition Stop
		{
			get
			{
				return this._Stop;
			}
			set
			{
				this._Stop = value;
			}
		}
		public virtual StateTransition Jump
		{
			get
			{
				return this._Jump;
			}
			set
			{
				this._Jump = value;
			}
		}
		public virtual StateTransition Fall
		{
			get
			{
				return this._Fall;
			}
			set
			{
				this._Fall = value;
			}
		}
		public override string Name
		{
			get
			{
				return "Running";
			}
		}
				
		private void DieTransition()
		{
			this.Transition( this.Die );
		}
		
		private void StopTransition()
		{
			this.Transition( this.Stop );
		}
		
		private void JumpTransition()
		{
			this.Transition( this.Jump );
		}
		
		private void FallTransition()
		{
			// Passes Fall through the virtual property, the same way every other transition method
			// in this file does.
			this.Transition( this.Fall );
		}
	}
}
