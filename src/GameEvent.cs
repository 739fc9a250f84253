using UnityEngine;

/// <summary>
/// Base of the events sent through Events; an event's type says which listeners get it.
/// </summary>
public class GameEvent { }
