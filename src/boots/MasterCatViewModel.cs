/*
 * Holds the top-level game state: a state-machine value, two flags, a collection of cat child view
 * models, and three commands that take no argument. WireCommands turns each controller method into
 * a command that sends this model. FillProperties and FillCommands list the same members as
 * descriptors. Write and Read keep the state by name and the flags under fixed keys, and they
 * handle the cat collection only when the stream is deep. CatCollectionChanged points each added
 * cat back here until Unbind detaches that handler.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace boots
{
	public class MasterCatViewModel : MasterCatViewModelBase
	{
		public MasterCatViewModel(MasterCatControllerBase controller, bool initialize = true) : base(controller, initialize) {}
		public MasterCatViewModel() : base() {}

		public virtual GameState gameStateProperty { get { return _gameStateProperty; } }
		public virtual Invert.StateMachine.State gameState { get{ return _gameStateProperty.Value; } set{ _gameStateProperty.Value = value; } }

		public virtual P<bool> PageStartedProperty { get { return _PageStartedProperty; } }
		public virtual bool PageStarted { get { return _PageStartedProperty.Value; } set { _PageStartedProperty.Value = value; } }

		public virtual P<bool> MenuOpenProperty { get { return _MenuOpenProperty; } }
		public virtual bool MenuOpen { get { return _MenuOpenProperty.Value; } set { _MenuOpenProperty.Value = value; } }

		
		public virtual ModelCollection<CatViewModel> Cat { get { return _CatProperty; } }

		public virtual CommandWithSender<MasterCatViewModel> ResetGame { get { return _ResetGame; } set { _ResetGame = value; } }
		public virtual CommandWithSender<MasterCatViewModel> CatSing { get { return _CatSing; } set { _CatSing = value; } }
		public virtual CommandWithSender<MasterCatViewModel> WinGame { get { return _WinGame; } set { _WinGame = value; } }
		
		
		/// <summary>
		/// Expects a MasterCatControllerBase: with any other controller the as-cast leaves c null,
		/// and the commands below cannot be bound. Each command carries this model as its sender.
		/// </summary>
		protected override void WireCommands(boots.Controller controller)
		{			
			var c = controller as MasterCatControllerBase;
			ResetGame = new CommandWithSender<MasterCatViewModel>(this, c.ResetGame);
			CatSing = new CommandWithSender<MasterCatViewModel>(this, c.CatSing);
			WinGame = new CommandWithSender<MasterCatViewModel>(this, c.WinGame);
			
		}
		public override void Write (boots.ISerializerStream stream)
		{
			base.Write (stream);
			// The state is stored as its Name string, and Read passes that same string back to
			// SetState.
			stream.SerializeString ("gameState", gameState.Name);
            stream.SerializeBool ("PageStarted", PageStarted);
            stream.SerializeBool ("MenuOpen", MenuOpen);

			if (stream.DeepSerialize)
			{
				stream.SerializeArray<CatViewModel>("Cat", Cat);
			}
		}
		
		public override void Read (boots.ISerializerStream stream)
		{
			base.Read (stream);
			_gameStateProperty.SetState(stream.DeserializeString ("gameState"));
            PageStarted = stream.DeserializeBool ("PageStarted");
            MenuOpen = stream.DeserializeBool ("MenuOpen");

			
			if (stream.DeepSerialize)
			{
				// Clearing first makes the read replace the current cats instead of adding to
				// them.
				Cat.Clear ();
				Cat.AddRange(stream.DeserializeObjectArray<CatViewModel>("Cat"));
			} 
		}
		
		public override void Unbind()
		{
			base.Unbind ();
			// After this, cats added to the collection no longer get ParentMasterCat set.
			_CatProperty.CollectionChanged -= CatCollectionChanged;
		
		}
		
		protected override void FillProperties (List<ViewModelPropertyInfo> list)
		{
			base.FillProperties (list);
			list.Add (new ViewModelPropertyInfo (_gameStateProperty, notifySelf: false, doNetwork: false, doHistory: false, shouldSync: false));
			list.Add (new ViewModelPropertyInfo (_PageStartedProperty, notifySelf: false, doNetwork: false, doHistory: false, shouldSync: false));
			list.Add (new ViewModelPropertyInfo (_MenuOpenProperty, notifySelf: false, doNetwork: false, doHistory: false, shouldSync: false));
                        
			// Only the cat collection is flagged notifySelf and doNetwork; the three scalar
			// properties have every flag off.
			list.Add (new ViewModelPropertyInfo (_CatProperty, notifySelf: true, doNetwork: true, doHistory: false, shouldSync: false));
		}
		
		protected override void FillCommands (List<ViewModelCommandInfo> list)
		{
			base.FillCommands (list);
			list.Add (new ViewModelCommandInfo ("ResetGame", ResetGame) { ParameterType = typeof(void) });
			list.Add (new ViewModelCommandInfo ("CatSing", CatSing) { ParameterType = typeof(void) });
			list.Add (new ViewModelCommandInfo ("WinGame", WinGame) { ParameterType = typeof(void) });
		}
		
		protected override void CatCollectionChanged (System.Collections.Specialized.NotifyCollectionChangedEventArgs args)
		{
			// Points each added child's ParentMasterCat back to this model. Items that are not
			// CatViewModel are skipped by OfType; a Reset or Remove event carries no new items.
			if (args.NewItems == null) return;
			foreach (var child in args.NewItems.OfType<CatViewModel>()) 
			{
				child.ParentMasterCat = this;
			}
		}
	}
}
