/*
 * Polls a value and runs an action whenever the value is non-null.
 */
using System;

namespace edit
{
	public class DoWhenNotNull<T>
	{
		Func<T> _watch;
		Action _act;

		public DoWhenNotNull (Func <T> getWatch, Action act)
		{
			_watch = getWatch;
			_act = act;
		}

		public void Check ()
		{
			if (_watch () != null) {
				// The action must clear the watched value, or it runs again on every Check.
				_act ();
			}
		}
	}
}
