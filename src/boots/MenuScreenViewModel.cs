/*
 * Models one menu screen: a menu state machine, a visibility flag, a name, the last callback
 * received, and two commands that take a string argument. Hidden is derived as the opposite of
 * Shown. WireCommands binds DoAction and ShowMessage to a MenuScreenControllerBase, with this
 * model as sender. Write and Read keep only State (by name), Shown and Name. LatestCallback and
 * Hidden are registered as properties but are not serialized, and ParentUIRoot is a plain property
 * with no notification.
 */
using System.Collections.Generic;
using UnityEngine;

namespace boots
{
	public class MenuScreenViewModel : MenuScreenViewModelBase
	{
		public MenuScreenViewModel(MenuScreenControllerBase controller, bool initialize = true) : base(controller, initialize) {}
		public MenuScreenViewModel() : base() {}

		/// <summary>
		/// Example: when Shown is true this returns false, and when Shown is false it returns true.
		/// </summary>
		public override bool ComputeHidden()
		{
			return !Shown;
		}

		public virtual MenuStates StateProperty { get { return _StateProperty; } }
		public virtual Invert.StateMachine.State State { get{ return _StateProperty.Value; } set{ _StateProperty.Value = value; } }

		public virtual P<bool> ShownProperty { get { return _ShownProperty; } }
		public virtual bool Shown { get { return _ShownProperty.Value; } set { _ShownProperty.Value = value; } }

		public virtual P<string> NameProperty { get { return _NameProperty; } }
		public virtual string Name { get { return _NameProperty.Value; } set { _NameProperty.Value = value; } }

		public virtual P<MenuCallback> LatestCallbackProperty { get { return _LatestCallbackProperty; } }
		public virtual MenuCallback LatestCallback { get { return _LatestCallbackProperty.Value; } set { _LatestCallbackProperty.Value = value; } }

		public virtual P<bool> HiddenProperty { get { return _HiddenProperty; } }
		public virtual bool Hidden { get { return _HiddenProperty.Value; } set { _HiddenProperty.Value = value; } }

		public virtual CommandWithSenderAndArgument<MenuScreenViewModel, string> DoAction { get { return _DoAction; } set { _DoAction = value; } }
		public virtual CommandWithSenderAndArgument<MenuScreenViewModel, string> ShowMessage { get { return _ShowMessage; } set { _ShowMessage = value; } }
		
		
		public virtual UIRootViewModel ParentUIRoot { get; set; }
		
		protected override void WireCommands(boots.Controller controller)
		{			
			// The as-cast yields null for a controller of another type, so the two commands can
			// only be wired from a MenuScreenControllerBase.
			var c = controller as MenuScreenControllerBase;
			DoAction = new CommandWithSenderAndArgument<MenuScreenViewModel, string>(this, c.DoAction);
			ShowMessage = new CommandWithSenderAndArgument<MenuScreenViewModel, string>(this, c.ShowMessage);
			
		}
		public override void Write (boots.ISerializerStream stream)
		{
			base.Write (stream);
			stream.SerializeString ("State", State.Name);
            stream.SerializeBool ("Shown", Shown);
            stream.SerializeString ("Name", Name);
		}
		
		public override void Read (boots.ISerializerStream stream)
		{
			base.Read (stream);
			// State is restored from the name string that Write stored, through SetState rather
			// than the State setter.
			_StateProperty.SetState(stream.DeserializeString ("State"));
            Shown = stream.DeserializeBool ("Shown");
            Name = stream.DeserializeString ("Name");
		}
		
		/// <summary>
		/// There is no collection handler to detach here, so Unbind only defers to the base.
		/// </summary>
		public override void Unbind()
		{
			base.Unbind ();
		
		}
		
		protected override void FillProperties (List<ViewModelPropertyInfo> list)
		{
			base.FillProperties (list);
			list.Add (new ViewModelPropertyInfo (_StateProperty, notifySelf: false, doNetwork: false, doHistory: false, shouldSync: false));
			list.Add (new ViewModelPropertyInfo (_ShownProperty, notifySelf: false, doNetwork: false, doHistory: false, shouldSync: false));
			list.Add (new ViewModelPropertyInfo (_NameProperty, notifySelf: false, doNetwork: false, doHistory: false, shouldSync: false));
			list.Add (new ViewModelPropertyInfo (_LatestCallbackProperty, notifySelf: false, doNetwork: false, doHistory: false, shouldSync: false));
			// Hidden is the only property of this screen registered with shouldSync set.
			list.Add (new ViewModelPropertyInfo (_HiddenProperty, notifySelf: false, doNetwork: false, doHistory: false, shouldSync: true));
		}
		
		protected override void FillCommands (List<ViewModelCommandInfo> list)
		{
			base.FillCommands (list);
			// The string ParameterType matches the string argument type of both commands.
			list.Add (new ViewModelCommandInfo ("DoAction", DoAction) { ParameterType = typeof(string) });
			list.Add (new ViewModelCommandInfo ("ShowMessage", ShowMessage) { ParameterType = typeof(string) });
		}
	}
}
