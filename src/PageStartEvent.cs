using UnityEngine;

/// <summary>
/// Raised when a page has loaded and starts. Carries no data; its type alone is the signal.
/// </summary>
public class PageStartEvent : GameEvent { }
