/*
 * Reports page turns and exits to AnalyticsEvents with the time spent on each page. Update
 * accumulates the time. When the page stream emits a different page, the page being left is
 * reported with the language in use and its type (game if listed in gameList), then the timer
 * resets. Losing focus reports an exit for the current page. Language changes update the reported
 * language and signal the static pageChanged subject.
 */
using UnityEngine;
using System.Collections.Generic;
using UniRx;

namespace analytics {
     
    public class PageWatcher : MonoBehaviour {
        public List<string> gameList = new List<string>();
        string pageViewing = string.Empty;
        string pageType = string.Empty;
        public static Subject<Unit> pageChanged = new Subject<Unit>();
        float time;
        boots.Lang usedLang;
        // Use this for initialization
        void Start() {
            System.Func<string, bool> FuncFilterDuplicates = (pname) => 
                (pageViewing != pname);
            
            // Drops repeats of the page already being viewed; the predicate reads pageViewing at
            // the moment each value is emitted.
            var pageChanges = PageEvents.instance.currentPage.Where(FuncFilterDuplicates);
            pageChanges.Subscribe((pageName) => {
                // A change under 0.1 seconds after the last one is ignored entirely, keeping the
                // earlier page; the first page always passes.
                if (time < 0.1 && pageViewing != string.Empty)
                    return;
                string type = "story";
                if (gameList.Contains(pageViewing))
                    type = "game";
                // The page being left is reported, with the time accumulated on it; the first page
                // shown leaves none.
                if (pageViewing != string.Empty)
                AnalyticsEvents.PageTurn(pageViewing,
                    System.Enum.GetName(typeof(boots.Lang), usedLang),
                    time, type);
                time = 0;
                pageViewing = pageName;
                // Kept for the exit report; the turn report above works out the type of the page
                // being left on its own.
                pageType = gameList.Contains(pageName) ? "game" : "story";
            }).DisposeWith(gameObject);

            LanguageEvents.instance.usingLang.Subscribe(lang =>
            {
                usedLang = lang;
                pageChanged.OnNext(new Unit());

            }).DisposeWith(gameObject);

        }

        // Update is called once per frame
        void Update() {
            time += Time.deltaTime;

        }

        void OnApplicationFocus(bool focusStatus)
        {
            // The timer isn't reset here, so a later turn report still includes this time.
            if (focusStatus == false)
                AnalyticsEvents.PageExit(pageViewing, pageType, time);
        }
    }
}
