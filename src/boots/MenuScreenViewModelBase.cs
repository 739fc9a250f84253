/*
 * Base view model for a menu screen, with a MenuStates machine, a name, the latest callback and a
 * Shown flag, plus a Hidden flag computed by ComputeHidden. Bind creates the properties and
 * attaches the Hidden computation through ResetHidden. It then routes Shown into the ShowMenu
 * transition and links Hidden to HideMenu.
 */
using System;
using System.Linq;
using System.Collections.Generic;

namespace boots
{
	[DiagramInfo("PussInBoots")]
	public class MenuScreenViewModelBase : ViewModel
	{
		private IDisposable _HiddenDisposable;
		public MenuStates _StateProperty;
		public P<bool> _ShownProperty;
		public P<string> _NameProperty;
		public P<MenuCallback> _LatestCallbackProperty;
		public P<bool> _HiddenProperty;
		protected CommandWithSenderAndArgument<MenuScreenViewModel, string> _DoAction;
		protected CommandWithSenderAndArgument<MenuScreenViewModel, string> _ShowMessage;
		public MenuScreenViewModelBase(MenuScreenControllerBase controller, bool initialize = true)
			: base(controller, initialize)
		{
		}
		public MenuScreenViewModelBase()
		{
		}
		public override void Bind()
		{
			base.Bind();
			_StateProperty = new MenuStates(this, "State");
			_ShownProperty = new P<bool>(this, "Shown");
			_NameProperty = new P<string>(this, "Name");
			_LatestCallbackProperty = new P<MenuCallback>(this, "LatestCallback");
			_HiddenProperty = new P<bool>(this, "Hidden");
			// Runs after _ShownProperty and _HiddenProperty exist, because the computation targets
			// Hidden and lists Shown as its dependent.
			ResetHidden();
			_ShownProperty.Subscribe((_StateProperty.ShowMenu));
			_StateProperty.HideMenu.AddComputer(_HiddenProperty);
		}
		/// <summary>
		/// Disposes the earlier computation before rebinding, so a call after overriding
		/// GetHiddenDependents leaves a single binding that uses the new dependents.
		/// </summary>
		public virtual void ResetHidden()
		{
			if (_HiddenDisposable != null)
			{
				_HiddenDisposable.Dispose();
			}

			_HiddenDisposable = _HiddenProperty.ToComputed(
				ComputeHidden,
				GetHiddenDependents().ToArray()
			).DisposeWith(this);
		}
		/// <summary>
		/// Returns false unless overridden; by default Shown is its only listed dependent.
		/// </summary>
		public virtual bool ComputeHidden()
		{
			return default(bool); 
		}
		public virtual IEnumerable<IObservableProperty> GetHiddenDependents()
		{
			yield return _ShownProperty;
			yield break;
		}
	}
}
