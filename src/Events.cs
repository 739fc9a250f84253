using UnityEngine;
using System;
using System.Collections.Generic;

/// <summary>
/// Typed event bus on one shared instance created on first use: a raised event goes to the
/// listeners added for its exact type.
/// </summary>
public class Events
{
	private static Events _inst;

	public delegate void EventDelegate<T>(T e) where T : GameEvent;

	private Dictionary<Type, List<Delegate>> listeners = new Dictionary<Type, List<Delegate>>();
	private Dictionary<Delegate, Action<GameEvent>> calls = new Dictionary<Delegate, Action<GameEvent>>();

	public static Events instance
	{
		get
		{
			if (_inst == null) 
				_inst = new Events();

			return _inst;
		}
	}

	/// <summary>
	/// Adding the same method twice keeps one listener.
	/// </summary>
	public void AddListener<T>(EventDelegate<T> del) where T : GameEvent
	{
		List<Delegate> list;
		if (!listeners.TryGetValue(typeof(T), out list))
			listeners.Add(typeof(T), list = new List<Delegate>());
		if (list.Contains(del))
			return;
		list.Add(del);
		calls[del] = e => del((T)e);
	}

	/// <summary>
	/// A delegate made again from the same method removes the one added; removing one never added
	/// does nothing.
	/// </summary>
	public void RemoveListener<T>(EventDelegate<T> del) where T : GameEvent
	{
		List<Delegate> list;
		if (listeners.TryGetValue(typeof(T), out list) && list.Remove(del))
			calls.Remove(del);
	}

	/// <summary>
	/// Listeners may add or remove listeners while the event is sent; those present when it was
	/// raised get it unless removed before their turn.
	/// </summary>
	public void Raise(GameEvent e)
	{
		List<Delegate> list;
		if (!listeners.TryGetValue(e.GetType(), out list))
			return;
		foreach (Delegate del in list.ToArray())
		{
			Action<GameEvent> call;
			if (calls.TryGetValue(del, out call))
				call(e);
		}
	}
}
