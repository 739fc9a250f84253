/*
 * Collects app analytics as dictionaries of named values and publishes them through UniRx Subjects
 * on one lazily created shared instance, which subscribers observe. Most static methods emit one
 * event at once, but trigger hits and narration interactions are accumulated between page turns.
 * PageTurn records the page name, emits the page event, then flushes the trigger summary and the
 * narration summary, and each flush resets its counters. So those counts cover the span since the
 * previous PageTurn, and NarrationStopped divides interactions into pre and post counts.
 */
using UnityEngine;
using System.Collections;
using UniRx;
using System.Collections.Generic;

public class AnalyticsEvents
{
	private static AnalyticsEvents _inst;

	private string pageName;		//used to track the narration
	private int totalPlays;			//used to track the narration
	private int totalPreNarrationInterractions;		//used to track the narration
	private int totalPostNarrationInterractions; 	//used to track the narration
	private bool narrationStopped;	//used to track the narration


	public Subject<IDictionary<string, object>> pageTurn = new Subject<IDictionary<string, object>>();
	public Subject<IDictionary<string, object>> triggerCompleteness = new Subject<IDictionary<string, object>>();

	/// <summary>
	/// Hits per trigger name since the last flush; its Count is the number of distinct triggers
	/// hit.
	/// </summary>
	private Dictionary<string, int> triggerCount = new Dictionary<string, int>();
	private int tirggersInScene = 1;

	public Subject<IDictionary<string, object>> buttonHit = new Subject<IDictionary<string, object>>();

	public Subject<IDictionary<string, object>> pageExit = new Subject<IDictionary<string, object>>();

	public Subject<IDictionary<string, object>> narration = new Subject<IDictionary<string, object>>();

	public Subject<IDictionary<string, object>> gameWin = new Subject<IDictionary<string, object>>();

	public Subject<IDictionary<string, object>> purchaseStart = new Subject<IDictionary<string, object>>();

	public Subject<IDictionary<string, object>> fbShare = new Subject<IDictionary<string, object>>();




		public AnalyticsEvents()
	{

	}

	/// <summary>
	/// Created on first access; every static method works on this one object, so the counters carry
	/// over between calls from any scene.
	/// </summary>
	public static AnalyticsEvents instance
	{
		get
		{
			if (_inst == null) 
				_inst = new AnalyticsEvents();

			return _inst;
		}

	}
	public static void PageTurn(string pageName, string language, float timeOnPage, string pageType) 
	{
		instance.pageName = pageName;	//tracking pagename for the narration

		IDictionary<string, object> parameters = new Dictionary<string, object>()
		{
			{"page", pageName},
			{"language", language},
			{"time on page", timeOnPage},
			{"page type", pageType}
		};//end syntax for dict
		// Emitted before the two flushes below, so subscribers see the page event ahead of the
		// trigger and narration summaries.
		instance.pageTurn.OnNext(parameters);

		SendTriggers();
		Narration(pageName);
	
	}

	/// <summary>
	/// Only accumulates; nothing is emitted until the next PageTurn.
	/// </summary>
	public static void TriggerCompleteness(int triggersInScene, string triggerNameHit)
	{

		if (instance.triggerCount.ContainsKey(triggerNameHit))
			instance.triggerCount[triggerNameHit]++;
		else
			instance.triggerCount.Add (triggerNameHit, 1);
		
		// The latest caller's count overwrites any earlier one and becomes the denominator for hit
		// Percent.
		instance.tirggersInScene = triggersInScene;

		// Interactions after NarrationStopped count as "post", the ones before it as "pre"; the
		// flag is cleared with the counters on the next page turn.
		if(instance.narrationStopped)
		{
			instance.totalPostNarrationInterractions++;
		}else
		{
			instance.totalPreNarrationInterractions++;
		}
	}


	static private void SendTriggers()
	{
		IDictionary<string, object> parameters = new Dictionary<string, object>()
		{
			{"triggers in scene", instance.tirggersInScene},
			{"hit Percent", (float)instance.triggerCount.Count / (float) instance.tirggersInScene},
			{"in scene", instance.pageName}
		};//end syntax for dict

		foreach (var item in instance.triggerCount)
		{
			// Each trigger name becomes its own key holding its hit count; Dictionary.Add throws
			// if a name equals one of the three fixed keys.
			parameters.Add(item.Key, item.Value);
		}

		instance.triggerCompleteness.OnNext(parameters);

		// Cleared after emitting so the next page starts with no hits.
		instance.triggerCount.Clear();

		instance.tirggersInScene = 1; //default so we don't do weird div by 0
	}

	public static void ButtonHit(string btnName, string menuPage)
	{
		instance.buttonHit.OnNext(new Dictionary<string, object>()
		{
			{"button name", btnName},
			{"menu page", menuPage}
		});
	}

	public static void PageExit(string pageName, string pageType, float timeOnPage)
	{
		instance.pageExit.OnNext(new Dictionary<string, object>()
		{
			{"page name", pageName},
			{"page type", pageType},
			{"time on page", timeOnPage}
		});
	}

	/// <summary>
	/// Public, so any call, not just the one from PageTurn, reports and then zeroes the narration
	/// counters.
	/// </summary>
	public static void Narration(string pageName )
	{
		IDictionary<string, object> param = new Dictionary<string, object>()
		{
			{"page name", pageName},
			{"pre", instance.totalPreNarrationInterractions},
			{"post", instance.totalPostNarrationInterractions},
			{"Times Played", instance.totalPlays}

		};//end syntax for dict
		instance.narration.OnNext(param);

		//reset variables
		instance.totalPlays = 0;
		instance.totalPreNarrationInterractions = 0;
		instance.totalPostNarrationInterractions = 0;
		instance.narrationStopped = false;
	}


	public static void NarrationReplay()
	{
		// Counted toward Times Played in the next narration report.
		instance.totalPlays++;

	}


	public static void NarrationStopped()
	{
		instance.narrationStopped = true;
	}

	public static void GameWin(string pageName)
	{
		instance.gameWin.OnNext(new Dictionary<string, object>()
		{
			{"page name", pageName}
		});
	}

	public static void PurchaseStart()
	{
		// Always reports the same fixed item identifier, since the method takes no arguments.
		instance.purchaseStart.OnNext(new Dictionary<string, object>()
		{
			{"Item Purchased", "com.lanlanex.billygoatsupgrade.a"}
		});
	}

	public static void FBShare()
	{
		instance.fbShare.OnNext(new Dictionary<string, object>());
	}

}
