using System.Collections.Generic;

public static class ListExtensions
{
	/// <summary>
	/// Moves index on by one, back to 0 past the end, and returns the item there; with index 2 on
	/// three items it returns the first and leaves index at 0.
	/// </summary>
	public static T CircularNext<T>(this IList<T> list, ref int index)
	{
		index = (index + 1) % list.Count;
		return list[index];
	}
}
