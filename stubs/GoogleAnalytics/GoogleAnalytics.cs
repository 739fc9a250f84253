// Stand-in for the Google Analytics add-on: only the members this game calls. Nothing is sent
// anywhere: each hit is built field by field and recorded in GoogleAnalytics.Client.SentHits on Send,
// which PlayerLoop.Reset empties.
using System.Collections.Generic;

public enum GoogleAnalyticsHitType { APPVIEW, EVENT }

public class GoogleAnalytics
{
	public static GoogleAnalyticsClient Client = new GoogleAnalyticsClient();

	static GoogleAnalytics()
	{
		UnityEngine.PlayerLoop.OnReset += () => Client.SentHits.Clear();
	}
}

/// <summary>One hit: its type and the fields set on it.</summary>
public class GoogleAnalyticsHit
{
	public GoogleAnalyticsHitType HitType;
	public string ScreenName;
	public string EventCategory;
	public string EventAction;
	public string EventLabel;
}

/// <summary>The tracker: CreateHit starts a hit, the setters fill it, Send records it.</summary>
public class GoogleAnalyticsClient
{
	public readonly List<GoogleAnalyticsHit> SentHits = new List<GoogleAnalyticsHit>();
	GoogleAnalyticsHit hit;

	public void CreateHit(GoogleAnalyticsHitType hitType)
	{
		hit = new GoogleAnalyticsHit { HitType = hitType };
	}

	public void SetScreenName(string screenName)
	{
		hit.ScreenName = screenName;
	}

	public void SetEventCategory(string category)
	{
		hit.EventCategory = category;
	}

	public void SetEventAction(string action)
	{
		hit.EventAction = action;
	}

	public void SetEventLabel(string label)
	{
		hit.EventLabel = label;
	}

	public void Send()
	{
		SentHits.Add(hit);
	}
}
