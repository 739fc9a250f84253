/*
 * Declares an empty class whose only member is a parameterless constructor.
 */
namespace boots
{
public class MusicGameViewModel
{
	public MusicGameViewModel ()
	{
	}
}
}
