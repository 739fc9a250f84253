// Stand-in for uFrame's state machines (Invert.StateMachine): only the members this game calls.
// A StateMachine is a view model property whose value is the current State. Its triggers listen to
// commands (each execution) and bool properties (each change to true); a trigger moves the machine along
// the current state's transition of the same name, and does nothing if the current state has none.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive;

namespace Invert.StateMachine
{
	public abstract class State
	{
		public abstract string Name { get; }
		public StateMachine StateMachine { get; internal set; }
		public void Transition(StateTransition transition) => StateMachine.Transition(transition);
	}

	public class StateTransition
	{
		public StateTransition(string name, State from, State to)
		{
			Name = name;
			From = from;
			To = to;
		}
		public string Name { get; }
		public State From { get; }
		public State To { get; }
	}

	public class StateMachine : P<State>
	{
		public StateMachine(ViewModel owner, string propertyName) : base(owner, propertyName)
		{
			Compose(States);
			foreach (var state in States) state.StateMachine = this;
			Value = StartState;
		}

		public List<State> States { get; } = new List<State>();
		public List<StateTransition> Transitions { get; } = new List<StateTransition>();
		public virtual State StartState => States.FirstOrDefault();

		/// <summary>Adds the machine's states to the list and wires their transitions.</summary>
		protected virtual void Compose(List<State> states) { }

		public void SetState(string name) => Value = States.First(s => s.Name == name);

		/// <summary>Takes the transition if the machine is in its source state.</summary>
		public void Transition(StateTransition transition)
		{
			if (transition != null && transition.From == Value) Value = transition.To;
		}

		internal void Trigger(string name) => Transition(Transitions.FirstOrDefault(t => t.From == Value && t.Name == name));
	}

	/// <summary>A named input of a state machine: observes commands and bool properties.</summary>
	public class StateMachineTrigger : IObserver<Unit>, IObserver<bool>
	{
		readonly StateMachine stateMachine;
		readonly string name;
		public StateMachineTrigger(StateMachine stateMachine, string name)
		{
			this.stateMachine = stateMachine;
			this.name = name;
		}

		/// <summary>Fires this trigger whenever the computed bool becomes true.</summary>
		public void AddComputer(P<bool> computer) => computer.Subscribe(this);

		public void OnNext(Unit value) => stateMachine.Trigger(name);
		public void OnNext(bool value) { if (value) stateMachine.Trigger(name); }
		public void OnError(Exception error) { }
		public void OnCompleted() { }
	}
}
