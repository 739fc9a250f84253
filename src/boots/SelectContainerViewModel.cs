/*
 * Models one container on the scene-selection screen: a collection of transition tile child view
 * models, three string collections and a CheckList command. Only the tiles are serialized, and
 * only on a deep stream. TransitionNames, PaidTransitions and GameTransitions are registered with
 * doNetwork set but are never written. Tiles added to the collection get ParentSelectContainer
 * pointed here, and ParentSceneSelectScreen is set by SceneSelectScreenViewModel's
 * SceneContainersCollectionChanged.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace boots
{
public class SelectContainerViewModel : SelectContainerViewModelBase
	{
		public SelectContainerViewModel(SelectContainerControllerBase controller, bool initialize = true) : base(controller, initialize) {}
		public SelectContainerViewModel() : base() {}
		
		
		public virtual ModelCollection<TransitionTilesViewModel> TransitionTiles { get { return _TransitionTilesProperty; } }
		public virtual ModelCollection<string> TransitionNames { get { return _TransitionNamesProperty; } }
		public virtual ModelCollection<string> PaidTransitions { get { return _PaidTransitionsProperty; } }
		public virtual ModelCollection<string> GameTransitions { get { return _GameTransitionsProperty; } }

		public virtual CommandWithSender<SelectContainerViewModel> CheckList { get { return _CheckList; } set { _CheckList = value; } }
		
		
		public virtual SceneSelectScreenViewModel ParentSceneSelectScreen { get; set; }
		
		protected override void WireCommands(boots.Controller controller)
		{			
			// The as-cast requires a SelectContainerControllerBase; with any other controller c is
			// null and CheckList cannot be bound.
			var c = controller as SelectContainerControllerBase;
			CheckList = new CommandWithSender<SelectContainerViewModel>(this, c.CheckList);
		}
		public override void Write (boots.ISerializerStream stream)
		{
			base.Write (stream);

			// A shallow write adds nothing beyond base.Write, since this class has no scalar
			// properties.
			if (stream.DeepSerialize)
			{
				stream.SerializeArray<TransitionTilesViewModel>("TransitionTiles", TransitionTiles);
			}
		}
		
		public override void Read (boots.ISerializerStream stream)
		{
			base.Read (stream);

			
			if (stream.DeepSerialize)
			{
				// Clearing first makes the read replace the existing tiles instead of adding to
				// them.
				TransitionTiles.Clear ();
				TransitionTiles.AddRange(stream.DeserializeObjectArray<TransitionTilesViewModel>("TransitionTiles"));
			} 
		}
		
		public override void Unbind()
		{
			base.Unbind ();
			// Tiles added after this no longer receive ParentSelectContainer.
			_TransitionTilesProperty.CollectionChanged -= TransitionTilesCollectionChanged;
		
		}
		
		protected override void FillProperties (List<ViewModelPropertyInfo> list)
		{
			base.FillProperties (list);
			list.Add (new ViewModelPropertyInfo (_TransitionTilesProperty, notifySelf: true, doNetwork: true, doHistory: false, shouldSync: false));
			list.Add (new ViewModelPropertyInfo (_TransitionNamesProperty, notifySelf: false, doNetwork: true, doHistory: false, shouldSync: false));
			list.Add (new ViewModelPropertyInfo (_PaidTransitionsProperty, notifySelf: false, doNetwork: true, doHistory: false, shouldSync: false));
			list.Add (new ViewModelPropertyInfo (_GameTransitionsProperty, notifySelf: false, doNetwork: true, doHistory: false, shouldSync: false));
		}
		
		protected override void FillCommands (List<ViewModelCommandInfo> list)
		{
			base.FillCommands (list);
			list.Add (new ViewModelCommandInfo ("CheckList", CheckList) { ParameterType = typeof(void) });
		}
		
		protected override void TransitionTilesCollectionChanged (System.Collections.Specialized.NotifyCollectionChangedEventArgs args)
		{
			// A removal or reset brings no NewItems, so nothing changes and removed tiles keep
			// their parent reference.
			if (args.NewItems == null) return;
			foreach (var child in args.NewItems.OfType<TransitionTilesViewModel>()) 
			{
				child.ParentSelectContainer = this;
			}
		}
		
	}
}
