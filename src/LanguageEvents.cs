using UnityEngine;
using UniRx;
using boots;

/// <summary>
/// The language in use and the narration length, on one shared instance created on first use.
/// usingLang replays the latest language to each new subscriber, so page objects created after the
/// choice still get it; it starts as English.
/// </summary>
public class LanguageEvents
{
	private static LanguageEvents _inst;

	public BehaviorSubject<Lang> usingLang = new BehaviorSubject<Lang>(Lang.English);
	public Subject<float> narrationLength = new Subject<float>();	//seconds of the page's narration

	public static LanguageEvents instance
	{
		get
		{
			if (_inst == null) 
				_inst = new LanguageEvents();

			return _inst;
		}
	}
}
