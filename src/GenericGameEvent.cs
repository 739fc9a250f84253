using UnityEngine;

/// <summary>
/// Carries no data; the reset and next-round buttons raise it through GenericGameEventButton.
/// </summary>
public class GenericGameEvent : GameEvent { }
