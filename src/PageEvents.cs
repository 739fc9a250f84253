using UnityEngine;
using UniRx;

/// <summary>
/// Page life-cycle events on one shared instance, created on first use. Subjects do not replay, so
/// subscribers only get events sent after they subscribe.
/// </summary>
public class PageEvents
{
	private static PageEvents _inst;

	public Subject<Unit> pageStart = new Subject<Unit>();		//the page is loaded and shown
	public Subject<Unit> pageTurn = new Subject<Unit>();		//the page-turn animation ended
	public Subject<Unit> uploadingShow = new Subject<Unit>();	//a page change began
	public Subject<Unit> hideUploading = new Subject<Unit>();	//the new page is loaded
	public Subject<Unit> viewingPaidPage = new Subject<Unit>();	//the new page is locked
	public Subject<string> currentPage = new Subject<string>();	//the name of the page gone to

	public static PageEvents instance
	{
		get
		{
			if (_inst == null) 
				_inst = new PageEvents();

			return _inst;
		}
	}
}
