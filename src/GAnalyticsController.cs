/*
 * Turns app analytics events into colon-separated design events sent through the GA API. Start
 * subscribes handlers to the AnalyticsEvents streams, caches the narration length from
 * LanguageEvents, and registers a full-version purchase listener that OnDisable removes. PageTurn
 * stores the page name and then sends a story or game completion event. Story completion compares
 * time on page with the cached narration length; game completion reads the gameWin flag set by
 * GameWin.
 */
using System.Collections.Generic;
using System;
using UnityEngine;
using UniRx;

public class GAnalyticsController : MonoBehaviour {

    const string div = ":";
    GA.GA_API api;
    /// <summary>
    /// Latest narration length from the language stream; SendStory compares page time against it.
    /// </summary>
    float narrationLenght;
    /// <summary>
    /// Set by a win and cleared by the next game page report.
    /// </summary>
    bool gameWin;
	// Use this for initialization
	void Start () {
        api = GA.API;
        var analEvts = AnalyticsEvents.instance;
        LanguageEvents.instance.narrationLength.Subscribe(len => narrationLenght = len);
        analEvts.triggerCompleteness.Subscribe((d) => TriggersHit(d));
        analEvts.gameWin.Subscribe((d) => GameWin(d));
        analEvts.narration.Subscribe((d) => Narration(d));
        analEvts.pageTurn.Subscribe((d) => PageTurn(d));
        analEvts.purchaseStart.Subscribe(_ => PurchaseStart());
        analEvts.buttonHit.Subscribe(d=> ButtonHit(d));
        analEvts.pageExit.Subscribe(d => PageExit(d));
        analEvts.fbShare.Subscribe(d => FbShare(d));
        Events.instance.AddListener<FullVersionPurchasedEvent>(PurchaseFinalize);

    }


    void OnDisable()
    { 
        Events.instance.RemoveListener<FullVersionPurchasedEvent>(PurchaseFinalize);


    }

    void PurchaseFinalize(FullVersionPurchasedEvent evt)
    {
        api.Design.NewEvent("Purchase:End");
    }

    void PurchaseStart()
    {
        api.Design.NewEvent("Purchase:Start");
    }

    void PageTurn(IDictionary<string, object> dict)
    {
        api.Design.NewEvent("language:" + dict["language"]);
        string ver = "free";
        if (InAppPurchaseHandler.instance.HaveFullVersion)
            ver = "full";
        api.Design.NewEvent("gameVersion:" + ver + ":" + dict["page"]);
        // Unboxing with (float) requires the stored value to be a boxed float; an int or double
        // throws InvalidCastException.
        api.Design.NewEvent("page:timeOnPage:" + dict["page"], (float)dict["time on page"]);
        // Must be set before SendGame or SendStory, which both read _pageName.
        _pageName = dict["page"].ToString();
        var pageType = dict["page type"].ToString();
        if (pageType == "game")
            SendGame();
        else
            SendStory((float)dict["time on page"]);

    }

    void ButtonHit(IDictionary<string, object> dict)
    {
        api.Design.NewEvent("menu:" + dict["menu page"] + ":button:" + dict["button name"]);
    }

    void TriggersHit(IDictionary<string, object> dict)
    {
        // The three summary keys are read and removed, so that the loop below sees only
        // per-trigger entries.
        int tisLoc = (int)dict["triggers in scene"];
        PopItem("triggers in scene",dict);
        float per = (float)dict["hit Percent"];
        PopItem("hit Percent", dict);
        var pageName = dict["in scene"].ToString();
        PopItem("in scene", dict);
        api.Design.NewEvent("triggers:completeness:" + NumberZoneToString(per)
            + ":" + pageName);
        // Each remaining key is a trigger name whose value must be a boxed int.
        foreach (var d in dict)
            api.Design.NewEvent("triggers:hit:" + pageName + ":" + d.Key, (int)d.Value);
    }

    /// <summary>
    /// Removes the key from the caller's dictionary itself, so the publisher sees it modified.
    /// </summary>
    void PopItem(string key, IDictionary<string, object> dict)
    {
        if (dict.ContainsKey(key))
            dict.Remove(key);
    }

    /// <summary>
    /// Scales a 0..1 fraction to a percentage; each lower check overwrites zone. Example: 0.37
    /// becomes 37, fails &lt;31 and ends at "031-040". Values of 101 or more leave zone at its
    /// initial value.
    /// </summary>
    static string NumberZoneToString(float val)
    {
        string zone = string.Empty;
        val *= 100;
        if (val < 101)
            zone = "091-100";
        if (val < 91)
            zone = "081-090";
        if (val < 81)
            zone = "071-080";
        if (val < 71)
            zone = "061-070";
        if (val < 61)
            zone = "051-060";
        if (val < 51)
            zone = "041-050";
        if (val < 41)
            zone = "031-040";
        if (val < 31)
            zone = "021-030";
        if (val < 21)
            zone = "011-020";
        if (val < 11)
            zone = "000-010";
        return zone;
    }

    void PageExit(IDictionary<string, object> dict)
    {
        api.Design.NewEvent("exit:" + dict["page name"] + ":"
            + dict["page type"], (float)dict["time on page"]);
    }

    void GameWin(IDictionary<string, object> dict)
    {
        gameWin = true;
    }
    string _pageName = string.Empty;
    /// <summary>
    /// A story page counts as finished when the time spent on the page reaches the cached narration
    /// length.
    /// </summary>
    void SendStory(float time)
    {
        string word = "not finished";
        // Time exactly equal to the narration length counts as finished.
        if (time >= narrationLenght)
            word = "finished";
        api.Design.NewEvent("pageType:story:" + word + ":" + _pageName);
        Debug.Log("pageType:story:" + word + ":" + _pageName);
    }

    void SendGame()
    {
        string word = "not finished";
        if (gameWin)
            word = "finished";
        api.Design.NewEvent("pageType:game:" + word + ":" + _pageName);
        // Reset so that a win on one game page can't mark the next one finished.
        gameWin = false;
        Debug.Log("pageType:game:" + word + ":" + _pageName);
    }

    void Narration(IDictionary<string, object> dict)
    {
        // Both counts must be boxed ints or the casts throw.
        int pre = (int)dict["pre"];
        int post = (int)dict["post"];

        api.Design.NewEvent("narration:interraction:before:" + dict["page name"], pre);
        api.Design.NewEvent("narration:interraction:after:" + dict["page name"], post);
        Debug.Log("narration:interraction:before::" + dict["page name"] + " -" + pre);
        Debug.Log("narration:interraction:after::" + dict["page name"] + " -" + post);
    }

    void FbShare(IDictionary<string, object> dict)
    {
        api.Design.NewEvent("share:facebook");
    }
}
