/*
 * Models one transition tile: its transition name, an enabled flag, a page string, purchase and
 * game flags, and two commands bound to a TransitionTilesControllerBase. DoTransition takes no
 * argument and LangChange takes a Lang; both send this tile. Write and Read move the five scalar
 * values under keys equal to their property names. There is no collection, so there is no
 * deep-stream branch. SelectContainerViewModel sets ParentSelectContainer when the tile is added
 * to its TransitionTiles collection.
 */
using System.Collections.Generic;
using UnityEngine;

namespace boots
{
public class TransitionTilesViewModel : TransitionTilesViewModelBase
	{
		public TransitionTilesViewModel(TransitionTilesControllerBase controller, bool initialize = true) : base(controller, initialize) {}
		public TransitionTilesViewModel() : base() {}
		
		public virtual P<string> TransitionNameProperty { get { return _TransitionNameProperty; } }
		public virtual string TransitionName { get { return _TransitionNameProperty.Value; } set { _TransitionNameProperty.Value = value; } }
		
		public virtual P<bool> IsEnabledProperty { get { return _IsEnabledProperty; } }
		public virtual bool IsEnabled { get { return _IsEnabledProperty.Value; } set { _IsEnabledProperty.Value = value; } }
		
		public virtual P<string> NonVisiblePageProperty { get { return _NonVisiblePageProperty; } }
		public virtual string NonVisiblePage { get { return _NonVisiblePageProperty.Value; } set { _NonVisiblePageProperty.Value = value; } }
		
		public virtual P<bool> IsForPurchaseProperty { get { return _IsForPurchaseProperty; } }
		public virtual bool IsForPurchase { get { return _IsForPurchaseProperty.Value; } set { _IsForPurchaseProperty.Value = value; } }
		
		public virtual P<bool> IsGameProperty { get { return _IsGameProperty; } }
		public virtual bool IsGame { get { return _IsGameProperty.Value; } set { _IsGameProperty.Value = value; } }

		public virtual CommandWithSender<TransitionTilesViewModel> DoTransition { get { return _DoTransition; } set { _DoTransition = value; } }
		public virtual CommandWithSenderAndArgument<TransitionTilesViewModel, Lang> LangChange { get { return _LangChange; } set { _LangChange = value; } }
		
		
		/// <summary>
		/// A plain auto-property with no change notification. SelectContainerViewModel assigns it
		/// when the tile is added and does not clear it on removal.
		/// </summary>
		public virtual SelectContainerViewModel ParentSelectContainer { get; set; }
		
		protected override void WireCommands(boots.Controller controller)
		{			
			// A controller of another type leaves c null through the as-cast, so both commands
			// need a TransitionTilesControllerBase.
			var c = controller as TransitionTilesControllerBase;
			DoTransition = new CommandWithSender<TransitionTilesViewModel>(this, c.DoTransition);
			// The Lang argument type here must agree with the typeof(Lang) ParameterType
			// registered in FillCommands.
			LangChange = new CommandWithSenderAndArgument<TransitionTilesViewModel, Lang>(this, c.LangChange);
		}
		public override void Write (boots.ISerializerStream stream)
		{
			base.Write (stream);
			// Each value written here is read back in Read under the same key. The two commands
			// and ParentSelectContainer are not serialized.
			stream.SerializeString ("TransitionName", TransitionName);
            stream.SerializeBool ("IsEnabled", IsEnabled);
            stream.SerializeString ("NonVisiblePage", NonVisiblePage);
            stream.SerializeBool ("IsForPurchase", IsForPurchase);
            stream.SerializeBool ("IsGame", IsGame);

		}
		
		public override void Read (boots.ISerializerStream stream)
		{
			base.Read (stream);
			// Assigning through the setters updates each property's Value, in the same order Write
			// used.
			TransitionName = stream.DeserializeString ("TransitionName");
            IsEnabled = stream.DeserializeBool ("IsEnabled");
            NonVisiblePage = stream.DeserializeString ("NonVisiblePage");
            IsForPurchase = stream.DeserializeBool ("IsForPurchase");
            IsGame = stream.DeserializeBool ("IsGame");

			
		}
		
		public override void Unbind()
		{
			base.Unbind ();
		
		}
		
		protected override void FillProperties (List<ViewModelPropertyInfo> list)
		{
			base.FillProperties (list);
			// All five properties are registered with every flag off. Unlike the container's
			// collections, none of them has doNetwork set.
			list.Add (new ViewModelPropertyInfo (_TransitionNameProperty, notifySelf: false, doNetwork: false, doHistory: false, shouldSync: false));
			list.Add (new ViewModelPropertyInfo (_IsEnabledProperty, notifySelf: false, doNetwork: false, doHistory: false, shouldSync: false));
			list.Add (new ViewModelPropertyInfo (_NonVisiblePageProperty, notifySelf: false, doNetwork: false, doHistory: false, shouldSync: false));
			list.Add (new ViewModelPropertyInfo (_IsForPurchaseProperty, notifySelf: false, doNetwork: false, doHistory: false, shouldSync: false));
			list.Add (new ViewModelPropertyInfo (_IsGameProperty, notifySelf: false, doNetwork: false, doHistory: false, shouldSync: false));
		}
		
		protected override void FillCommands (List<ViewModelCommandInfo> list)
		{
			base.FillCommands (list);
			list.Add (new ViewModelCommandInfo ("DoTransition", DoTransition) { ParameterType = typeof(void) });
			list.Add (new ViewModelCommandInfo ("LangChange", LangChange) { ParameterType = typeof(Lang) });
		}
		
	}
}
