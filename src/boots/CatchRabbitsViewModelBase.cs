/*
 * Base view model for a rabbit-catching game: counters, a spawn speed, a GameState machine, rabbit
 * and spawn-point collections, command slots and five properties whose values come from Compute
 * methods. Bind creates every property first. It then calls each Reset method, which attaches a
 * computation to the dependents listed by the matching Get...Dependents method. Last, it wires the
 * commands to GameState transitions. Each Reset disposes its previous computation before building
 * a new one, so it can run again after the dependents change. The Compute methods here return the
 * type's default until overridden.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace boots
{
	[DiagramInfo("PussInBoots")]
	public class CatchRabbitsViewModelBase : ViewModel
	{
		/// <summary>
		/// Handles of the current computed bindings, one per computed property; each is replaced by
		/// its Reset method and is also passed to DisposeWith(this).
		/// </summary>
		private IDisposable _BubblesUsedUpDisposable;
		private IDisposable _RabbitsOnScreenDisposable;
		private IDisposable _EnoughRabbitsCaughtDisposable;
		private IDisposable _TooManyRabbitsEscapedDisposable;
		private IDisposable _GamePausedDisposable;
		public P<int> _CaughtProperty;
		public P<int> _BubblesProperty;
		public GameState _StateProperty;
		public P<int> _RabbitsSeenProperty;
		public P<float> _SpeedOfNextSpawnProperty;
		/// <summary>
		/// Computed values: each is bound to its Compute method by the matching Reset method below.
		/// </summary>
		public P<bool> _BubblesUsedUpProperty;
		public P<int> _RabbitsOnScreenProperty;
		public P<bool> _EnoughRabbitsCaughtProperty;
		public P<bool> _TooManyRabbitsEscapedProperty;
		public P<bool> _GamePausedProperty;
		public ModelCollection<CatchableViewModel> _RabbitsProperty;
		public ModelCollection<CatchableSpawnPointViewModel> _SpawnPointsProperty;
		protected CommandWithSender<CatchRabbitsViewModel> _Win;
		protected CommandWithSender<CatchRabbitsViewModel> _Louse;
		protected CommandWithSender<CatchRabbitsViewModel> _Play;
		protected CommandWithSender<CatchRabbitsViewModel> _Reset;
		protected CommandWithSender<CatchRabbitsViewModel> _PauseGame;
		protected CommandWithSender<CatchRabbitsViewModel> _Spawn;
		public CatchRabbitsViewModelBase(CatchRabbitsControllerBase controller, bool initialize = true)
			: base(controller, initialize)
		{
		}
		public CatchRabbitsViewModelBase()
		{
		}
		public override void Bind()
		{
			base.Bind();
			_CaughtProperty = new P<int>(this, "Caught");
			_BubblesProperty = new P<int>(this, "Bubbles");
			_StateProperty = new GameState(this, "State");
			_RabbitsSeenProperty = new P<int>(this, "RabbitsSeen");
			_SpeedOfNextSpawnProperty = new P<float>(this, "SpeedOfNextSpawn");
			_BubblesUsedUpProperty = new P<bool>(this, "BubblesUsedUp");
			_RabbitsOnScreenProperty = new P<int>(this, "RabbitsOnScreen");
			_EnoughRabbitsCaughtProperty = new P<bool>(this, "EnoughRabbitsCaught");
			_TooManyRabbitsEscapedProperty = new P<bool>(this, "TooManyRabbitsEscaped");
			_GamePausedProperty = new P<bool>(this, "GamePaused");
			_RabbitsProperty = new ModelCollection<CatchableViewModel>(this, "Rabbits");
			_RabbitsProperty.CollectionChanged += RabbitsCollectionChanged;
			_SpawnPointsProperty = new ModelCollection<CatchableSpawnPointViewModel>(this, "SpawnPoints");
			_SpawnPointsProperty.CollectionChanged += SpawnPointsCollectionChanged;
			// The Resets run only after every property above exists, since the computed targets
			// and the dependents they read (Bubbles, Caught, RabbitsSeen, State) must not be null.
			ResetBubblesUsedUp();
			ResetRabbitsOnScreen();
			ResetEnoughRabbitsCaught();
			ResetTooManyRabbitsEscaped();
			ResetGamePaused();
			// The commands are routed to _StateProperty transitions last, because these lines read
			// the state machine created above.
			_Play.Subscribe((_StateProperty.Play));
			_Win.Subscribe((_StateProperty.WinGame));
			_PauseGame.Subscribe((_StateProperty.Menu));
			_Reset.Subscribe((_StateProperty.Reset));
			_Louse.Subscribe((_StateProperty.LouseGame));
			// Links the computed BubblesUsedUp flag to the LouseGame transition of the state
			// machine.
			_StateProperty.LouseGame.AddComputer(_BubblesUsedUpProperty);
		}
		/// <summary>
		/// Disposes any earlier binding first, so repeated calls leave one computation on the
		/// property. The dependents are copied into an array once here, so a changed
		/// GetBubblesUsedUpDependents takes effect only on the next call.
		/// </summary>
		public virtual void ResetBubblesUsedUp()
		{
			if (_BubblesUsedUpDisposable != null)
			{
				_BubblesUsedUpDisposable.Dispose();
			}

			_BubblesUsedUpDisposable = _BubblesUsedUpProperty.ToComputed(
				ComputeBubblesUsedUp,
				GetBubblesUsedUpDependents().ToArray()
			).DisposeWith(this);
		}
		/// <summary>
		/// Same dispose-then-rebuild pattern; GetRabbitsOnScreenDependents yields nothing by
		/// default, so no property is listed as a dependency of this count.
		/// </summary>
		public virtual void ResetRabbitsOnScreen()
		{
			if (_RabbitsOnScreenDisposable != null)
			{
				_RabbitsOnScreenDisposable.Dispose();
			}

			_RabbitsOnScreenDisposable = _RabbitsOnScreenProperty.ToComputed(
				ComputeRabbitsOnScreen,
				GetRabbitsOnScreenDependents().ToArray()
			).DisposeWith(this);
		}
		/// <summary>
		/// Same pattern, with Caught as the only dependent by default.
		/// </summary>
		public virtual void ResetEnoughRabbitsCaught()
		{
			if (_EnoughRabbitsCaughtDisposable != null)
			{
				_EnoughRabbitsCaughtDisposable.Dispose();
			}

			_EnoughRabbitsCaughtDisposable = _EnoughRabbitsCaughtProperty.ToComputed(
				ComputeEnoughRabbitsCaught,
				GetEnoughRabbitsCaughtDependents().ToArray()
			).DisposeWith(this);
		}
		/// <summary>
		/// Same pattern, with RabbitsSeen as the only dependent by default.
		/// </summary>
		public virtual void ResetTooManyRabbitsEscaped()
		{
			if (_TooManyRabbitsEscapedDisposable != null)
			{
				_TooManyRabbitsEscapedDisposable.Dispose();
			}

			_TooManyRabbitsEscapedDisposable = _TooManyRabbitsEscapedProperty.ToComputed(
				ComputeTooManyRabbitsEscaped,
				GetTooManyRabbitsEscapedDependents().ToArray()
			).DisposeWith(this);
		}
		/// <summary>
		/// Same pattern, with the State machine as the only dependent by default.
		/// </summary>
		public virtual void ResetGamePaused()
		{
			if (_GamePausedDisposable != null)
			{
				_GamePausedDisposable.Dispose();
			}

			_GamePausedDisposable = _GamePausedProperty.ToComputed(
				ComputeGamePaused,
				GetGamePausedDependents().ToArray()
			).DisposeWith(this);
		}
		/// <summary>
		/// Empty handler subscribed in Bind; an override sees each change to Rabbits.
		/// </summary>
		protected virtual void RabbitsCollectionChanged(System.Collections.Specialized.NotifyCollectionChangedEventArgs args)
		{
		}
		/// <summary>
		/// Empty handler subscribed in Bind; an override sees each change to SpawnPoints.
		/// </summary>
		protected virtual void SpawnPointsCollectionChanged(System.Collections.Specialized.NotifyCollectionChangedEventArgs args)
		{
		}
		/// <summary>
		/// Returns false unless overridden.
		/// </summary>
		public virtual bool ComputeBubblesUsedUp()
		{
			return default(bool); 
		}
		/// <summary>
		/// By default the only dependent is Bubbles; an override can yield any other property the
		/// computation reads.
		/// </summary>
		public virtual IEnumerable<IObservableProperty> GetBubblesUsedUpDependents()
		{
			yield return _BubblesProperty;
			yield break;
		}
		/// <summary>
		/// Returns 0 unless overridden.
		/// </summary>
		public virtual int ComputeRabbitsOnScreen()
		{
			return default(int); 
		}
		/// <summary>
		/// Yields no dependents unless overridden.
		/// </summary>
		public virtual IEnumerable<IObservableProperty> GetRabbitsOnScreenDependents()
		{
			yield break;
		}
		/// <summary>
		/// Returns false unless overridden.
		/// </summary>
		public virtual bool ComputeEnoughRabbitsCaught()
		{
			return default(bool); 
		}
		public virtual IEnumerable<IObservableProperty> GetEnoughRabbitsCaughtDependents()
		{
			yield return _CaughtProperty;
			yield break;
		}
		/// <summary>
		/// Returns false unless overridden.
		/// </summary>
		public virtual bool ComputeTooManyRabbitsEscaped()
		{
			return default(bool); 
		}
		public virtual IEnumerable<IObservableProperty> GetTooManyRabbitsEscapedDependents()
		{
			yield return _RabbitsSeenProperty;
			yield break;
		}
		/// <summary>
		/// Returns false unless overridden; its dependent is the state machine itself rather than a
		/// plain value property.
		/// </summary>
		public virtual bool ComputeGamePaused()
		{
			return default(bool); 
		}
		public virtual IEnumerable<IObservableProperty> GetGamePausedDependents()
		{
			yield return _StateProperty;
			yield break;
		}
	}
}
