using UnityEngine;

/// <summary>
/// Raised when the page-turn animation ends. Carries no data; its type alone is the signal.
/// </summary>
public class PageTurnedEvent : GameEvent { }
