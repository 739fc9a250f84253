using UnityEngine;
using UniRx;
using boots;

/// <summary>
/// The other-apps page: once CrossConnect has the images of its promotions, lays them out as a row
/// of CenterItem tiles, space apart, the first one current. currentActive hands the current
/// promotion to the store button and to the info panel.
/// </summary>
public class PromoPageLoader : MonoBehaviour
{
	public GameObject prefab;
	public Transform container;
	public float space;
	public OpenAppStore appStore;

	// Fires once, after the first tile: that tile starts bright, the later ones dull.
	public Subject<Unit> firstDone = new Subject<Unit>();
	public Subject<PromoData> currentActive = new Subject<PromoData>();

	Lang language;

	void Start ()
	{
		LanguageEvents.instance.usingLang.Subscribe(lang =>
		{
			language = lang;
		}).DisposeWith(gameObject);

		currentActive.Subscribe(p =>
		{
			appStore.SetData(p);
			InfoDisplay.evt.textUpdate.OnNext(language == Lang.English ? p.desc : p.ruDesc);
			InfoDisplay.evt.sysUpdate.OnNext(p.sys_name);
			InfoDisplay.evt.urlUpdate.OnNext(Application.platform == RuntimePlatform.Android ? p.urlGplay : p.urlItunes);
		}).DisposeWith(gameObject);

		var cc = CrossConnect.ccSingleton;
		if (cc.imgAvail)
		{
			// Laid out after this frame's Starts, so the info panel already listens.
			Observable.Timer(System.TimeSpan.Zero).Subscribe(_ => Load()).DisposeWith(gameObject);
		}
		else
		{
			cc.obsImgAvail.Subscribe(_ => Load()).DisposeWith(gameObject);
		}
	}

	void Load ()
	{
		int i = 0;
		foreach (var p in CrossConnect.ccSingleton.avail)
		{
			var g = Instantiate(prefab) as GameObject;
			g.transform.SetParent(container);
			g.transform.localPosition = new Vector3(i * space, 0f, 0f);
			g.GetComponent<SpriteRenderer>().sprite = p.spriteImg;
			g.GetComponent<CenterItem>().CurrentData(p, this);
			if (i == 0)
			{
				firstDone.OnNext(Unit.Default);
				firstDone.OnCompleted();
				currentActive.OnNext(p);
			}
			++i;
		}
	}
}
