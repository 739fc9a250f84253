/// <summary>
/// Holds the current state of its owner. ChangeState closes the old state, makes the new one
/// current and then runs its Init, so a change made inside that Init wins.
/// </summary>
public class FiniteStateMachine<T>
{
	T	owner;

	public	FSMState<T>	State { get; private set; }

	public FiniteStateMachine( T owner)
	{
		this.owner = owner;
	}

	public	void	ChangeState( FSMState<T> next)
	{
		if ( State != null)
		{
			State.Close();
		}

		next.SetOwner( owner );
		State = next;
		next.Init();
	}

	public	void	Update()
	{
		if ( State != null)
		{
			State.Update();
		}
	}
}
