/// <summary>
/// One state of a FiniteStateMachine. The machine sets owner before Init; each step is empty
/// unless a state overrides it.
/// </summary>
public class FSMState<T>
{
	protected	T	owner;

	public	void	SetOwner( T owner)
	{
		this.owner = owner;
	}

	public virtual void Init()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void Close()
	{
	}
}
