// Stand-in for the GameAnalytics add-on (GA.API.Design): only the members this game calls.
// Nothing is sent anywhere: the design events are recorded in order in GA.API.Design.Events,
// which PlayerLoop.Reset empties.
using System.Collections.Generic;

public class GA
{
	public static GA_API API = new GA_API();

	static GA()
	{
		UnityEngine.PlayerLoop.OnReset += () => API.Design.Events.Clear();
	}

	public class GA_API
	{
		public GA_Design Design = new GA_Design();
	}

	public class GA_Design
	{
		/// <summary>Every design event sent, with its value when one was given.</summary>
		public readonly List<(string EventName, float? Value)> Events = new List<(string EventName, float? Value)>();

		public void NewEvent(string eventName)
		{
			Events.Add((eventName, null));
		}

		public void NewEvent(string eventName, float eventValue)
		{
			Events.Add((eventName, eventValue));
		}
	}
}
