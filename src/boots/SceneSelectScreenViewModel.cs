/*
 * Models the scene-selection screen: page and folder names, flags for paging, autoplay and games,
 * a collection of scene container child view models, and three string collections. WireCommands
 * first lets the base wire its commands, then binds GoToPage (string argument), Forward, Back and
 * InitTransList to a SceneSelectScreenControllerBase. Write and Read move the scalar values under
 * fixed keys, and the containers only on a deep stream; the three string lists are registered but
 * not serialized. Each container added to SceneContainers gets ParentSceneSelectScreen set to this
 * model, until Unbind removes that handler.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace boots
{
public class SceneSelectScreenViewModel : SceneSelectScreenViewModelBase
	{
		public SceneSelectScreenViewModel(SceneSelectScreenControllerBase controller, bool initialize = true) : base(controller, initialize) {}
		public SceneSelectScreenViewModel() : base() {}

		public virtual P<string> PrefabFolderNameProperty { get { return _PrefabFolderNameProperty; } }
		public virtual string PrefabFolderName { get { return _PrefabFolderNameProperty.Value; } set { _PrefabFolderNameProperty.Value = value; } }
		
		public virtual P<string> ViewingPageProperty { get { return _ViewingPageProperty; } }
		public virtual string ViewingPage { get { return _ViewingPageProperty.Value; } set { _ViewingPageProperty.Value = value; } }
		
		public virtual P<bool> InitializedProperty { get { return _InitializedProperty; } }
		public virtual bool Initialized { get { return _InitializedProperty.Value; } set { _InitializedProperty.Value = value; } }
		
		public virtual P<bool> ForwardSelectedProperty { get { return _ForwardSelectedProperty; } }
		public virtual bool ForwardSelected { get { return _ForwardSelectedProperty.Value; } set { _ForwardSelectedProperty.Value = value; } }
		
		public virtual P<bool> CanTurnPagesProperty { get { return _CanTurnPagesProperty; } }
		public virtual bool CanTurnPages { get { return _CanTurnPagesProperty.Value; } set { _CanTurnPagesProperty.Value = value; } }
		
		public virtual P<bool> AutoPlayOnProperty { get { return _AutoPlayOnProperty; } }
		public virtual bool AutoPlayOn { get { return _AutoPlayOnProperty.Value; } set { _AutoPlayOnProperty.Value = value; } }
		
		public virtual P<bool> GamesDisabledProperty { get { return _GamesDisabledProperty; } }
		public virtual bool GamesDisabled { get { return _GamesDisabledProperty.Value; } set { _GamesDisabledProperty.Value = value; } }

		
		/// <summary>
		/// SceneContainers holds child view models and has a parent-linking handler; the other
		/// three collections hold plain strings and have none.
		/// </summary>
		public virtual ModelCollection<SelectContainerViewModel> SceneContainers { get { return _SceneContainersProperty; } }
		public virtual ModelCollection<string> FullTransitionList { get { return _FullTransitionListProperty; } }
		public virtual ModelCollection<string> PaidPageList { get { return _PaidPageListProperty; } }
		public virtual ModelCollection<string> GamesPageList { get { return _GamesPageListProperty; } }

		/// <summary>
		/// GoToPage is the only command here that takes an argument, and that argument is a string.
		/// </summary>
		public virtual CommandWithSenderAndArgument<SceneSelectScreenViewModel, string> GoToPage { get { return _GoToPage; } set { _GoToPage = value; } }
		public virtual CommandWithSender<SceneSelectScreenViewModel> Forward { get { return _Forward; } set { _Forward = value; } }
		public virtual CommandWithSender<SceneSelectScreenViewModel> Back { get { return _Back; } set { _Back = value; } }
		public virtual CommandWithSender<SceneSelectScreenViewModel> InitTransList { get { return _InitTransList; } set { _InitTransList = value; } }
		
		
		protected override void WireCommands(boots.Controller controller)
		{			
			// Base wiring runs first, then the four commands below are bound. A controller that is
			// not a SceneSelectScreenControllerBase leaves c null.
			base.WireCommands(controller);
			
			var c = controller as SceneSelectScreenControllerBase;
			
			GoToPage = new CommandWithSenderAndArgument<SceneSelectScreenViewModel, string>(this, c.GoToPage);
			Forward = new CommandWithSender<SceneSelectScreenViewModel>(this, c.Forward);
			Back = new CommandWithSender<SceneSelectScreenViewModel>(this, c.Back);
			InitTransList = new CommandWithSender<SceneSelectScreenViewModel>(this, c.InitTransList);
			
		}
		public override void Write (boots.ISerializerStream stream)
		{
			base.Write (stream);
			// Each key matches its property name and is read back under the same key in Read.
			stream.SerializeString ("PrefabFolderName", PrefabFolderName);
            stream.SerializeString ("ViewingPage", ViewingPage);
            stream.SerializeBool ("Initialized", Initialized);
            stream.SerializeBool ("ForwardSelected", ForwardSelected);
            stream.SerializeBool ("CanTurnPages", CanTurnPages);
            stream.SerializeBool ("AutoPlayOn", AutoPlayOn);
            stream.SerializeBool ("GamesDisabled", GamesDisabled);

			// Only a deep stream carries the containers; a shallow write stores just the seven
			// scalar values above, plus whatever base.Write stored.
			if (stream.DeepSerialize)
			{
				stream.SerializeArray<SelectContainerViewModel>("SceneContainers", SceneContainers);
			}
		}
		
		public override void Read (boots.ISerializerStream stream)
		{
			base.Read (stream);
			// Values are assigned through the public setters, so each one goes into its property's
			// Value.
			PrefabFolderName = stream.DeserializeString ("PrefabFolderName");
            ViewingPage = stream.DeserializeString ("ViewingPage");
            Initialized = stream.DeserializeBool ("Initialized");
            ForwardSelected = stream.DeserializeBool ("ForwardSelected");
            CanTurnPages = stream.DeserializeBool ("CanTurnPages");
            AutoPlayOn = stream.DeserializeBool ("AutoPlayOn");
            GamesDisabled = stream.DeserializeBool ("GamesDisabled");

			
			// This must match the deep check in Write, since the "SceneContainers" key is written
			// only when DeepSerialize is set.
			if (stream.DeepSerialize)
			{
				// Clearing first replaces the containers rather than adding to the ones already
				// present.
				SceneContainers.Clear ();
				SceneContainers.AddRange(stream.DeserializeObjectArray<SelectContainerViewModel>("SceneContainers"));
			} 
		}
		
		public override void Unbind()
		{
			base.Unbind ();
			// Detaching here stops ParentSceneSelectScreen from being set on containers added
			// later.
			_SceneContainersProperty.CollectionChanged -= SceneContainersCollectionChanged;
		
		}
		
		protected override void FillProperties (List<ViewModelPropertyInfo> list)
		{
			base.FillProperties (list);
			list.Add (new ViewModelPropertyInfo (_PrefabFolderNameProperty, notifySelf: false, doNetwork: false, doHistory: false, shouldSync: false));
			list.Add (new ViewModelPropertyInfo (_ViewingPageProperty, notifySelf: false, doNetwork: false, doHistory: false, shouldSync: false));
			list.Add (new ViewModelPropertyInfo (_InitializedProperty, notifySelf: false, doNetwork: false, doHistory: false, shouldSync: false));
			list.Add (new ViewModelPropertyInfo (_ForwardSelectedProperty, notifySelf: false, doNetwork: false, doHistory: false, shouldSync: false));
			list.Add (new ViewModelPropertyInfo (_CanTurnPagesProperty, notifySelf: false, doNetwork: false, doHistory: false, shouldSync: false));
			list.Add (new ViewModelPropertyInfo (_AutoPlayOnProperty, notifySelf: false, doNetwork: false, doHistory: false, shouldSync: false));
			list.Add (new ViewModelPropertyInfo (_GamesDisabledProperty, notifySelf: false, doNetwork: false, doHistory: false, shouldSync: false));

			// Only SceneContainers is flagged notifySelf. It and the three string lists are the
			// only entries with doNetwork set, and every scalar has all flags off.
			list.Add (new ViewModelPropertyInfo (_SceneContainersProperty, notifySelf: true, doNetwork: true, doHistory: false, shouldSync: false));
			list.Add (new ViewModelPropertyInfo (_FullTransitionListProperty, notifySelf: false, doNetwork: true, doHistory: false, shouldSync: false));
			list.Add (new ViewModelPropertyInfo (_PaidPageListProperty, notifySelf: false, doNetwork: true, doHistory: false, shouldSync: false));
			list.Add (new ViewModelPropertyInfo (_GamesPageListProperty, notifySelf: false, doNetwork: true, doHistory: false, shouldSync: false));
		}
		
		protected override void FillCommands (List<ViewModelCommandInfo> list)
		{
			base.FillCommands (list);
			// GoToPage takes a string; Forward, Back and InitTransList take no argument, so their
			// ParameterType is void.
			list.Add (new ViewModelCommandInfo ("GoToPage", GoToPage) { ParameterType = typeof(string) });
			list.Add (new ViewModelCommandInfo ("Forward", Forward) { ParameterType = typeof(void) });
			list.Add (new ViewModelCommandInfo ("Back", Back) { ParameterType = typeof(void) });
			list.Add (new ViewModelCommandInfo ("InitTransList", InitTransList) { ParameterType = typeof(void) });
		}
		
		/// <summary>
		/// Runs when SceneContainers changes. Only events that bring new items do anything, and a
		/// removed container keeps the parent reference it had.
		/// </summary>
		protected override void SceneContainersCollectionChanged (System.Collections.Specialized.NotifyCollectionChangedEventArgs args)
		{
			if (args.NewItems == null) return;
			// OfType skips any item that is not a SelectContainerViewModel. Example: adding two
			// containers sets ParentSceneSelectScreen on both of them to this screen.
			foreach (var child in args.NewItems.OfType<SelectContainerViewModel>()) 
			{
				child.ParentSceneSelectScreen = this;
			}
		}
		
	}
}
