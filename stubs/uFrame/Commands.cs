// Stand-in for uFrame MVVM's commands (ICommand, CommandWithSender, CommandWithSenderAndArgument): only the
// members this game calls. Executing a command runs the controller method it was wired to, then tells its
// observers (the state-machine triggers and the views' ...Executed hooks).
using System;
using System.Reactive;
using System.Reactive.Subjects;

public interface ICommand : IObservable<Unit>
{
	void Execute(object argument);
}

public interface ICommandWith<T> : ICommand
{
	void Execute(T argument);
}

public class CommandWithSender<TSender> : ICommand
{
	readonly Subject<Unit> executed = new Subject<Unit>();
	readonly TSender sender;
	readonly Action<TSender> action;

	public CommandWithSender(TSender sender, Action<TSender> action)
	{
		this.sender = sender;
		this.action = action;
	}

	public void Execute() => Execute(null);
	/// <summary>The argument is not used: the controller method gets the sender.</summary>
	public void Execute(object argument)
	{
		action(sender);
		executed.OnNext(Unit.Default);
	}

	public IDisposable Subscribe(IObserver<Unit> observer) => executed.Subscribe(observer);
}

public class CommandWithSenderAndArgument<TSender, TArgument> : ICommandWith<TArgument>
{
	readonly Subject<Unit> executed = new Subject<Unit>();
	readonly TSender sender;
	readonly Action<TSender, TArgument> action;

	public CommandWithSenderAndArgument(TSender sender, Action<TSender, TArgument> action)
	{
		this.sender = sender;
		this.action = action;
	}

	public void Execute(TArgument argument)
	{
		action(sender, argument);
		executed.OnNext(Unit.Default);
	}
	void ICommand.Execute(object argument) => Execute((TArgument)argument);

	public IDisposable Subscribe(IObserver<Unit> observer) => executed.Subscribe(observer);
}
