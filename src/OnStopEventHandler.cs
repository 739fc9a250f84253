/// <summary>
/// Called when an AfterEffectElement stops.
/// </summary>
public delegate void OnStopEventHandler();
