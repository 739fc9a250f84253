using UnityEngine;
using UnityEngine.UI;
using UniRx;
using TMPro;
using boots;

namespace king
{
	/// <summary>
	/// A tale's tile in the tile list: shows the tale's image and title, and when SnapPosition
	/// selects its index, sends the tale to the InfoDisplay panel. SpawnTaleTiles sets index and
	/// data right after making the tile, and selects index 0 before the tile's Start, so the
	/// selection is listened to from Awake.
	/// </summary>
	public class PromoTile : MonoBehaviour
	{
		public int index;
		public CompleteTale data;

		public Image image;
		public TextMeshProUGUI title;

		Lang language;

		void Awake()
		{
			LanguageEvents.instance.usingLang.Subscribe(lang =>
			{
				language = lang;
			}).DisposeWith(gameObject);

			SnapPosition.indexSelected.Subscribe(i =>
			{
				if (i == index)
					Selected();
			}).DisposeWith(gameObject);
		}

		void Start()
		{
			image.sprite = data.image;
			title.text = language == Lang.English ? data.tale.title : data.tale.ruTitle;
		}

		void Selected()
		{
			InfoDisplay.evt.dataUpdate.OnNext(data);
			InfoDisplay.evt.textUpdate.OnNext(language == Lang.English ? data.tale.desc : data.tale.ruDesc);
			InfoDisplay.evt.sysUpdate.OnNext(data.tale.sys_name);
			InfoDisplay.evt.urlUpdate.OnNext(StoreUrl());
		}

		// The store of the platform, as OpenUrl chooses: iTunes on every platform but Android.
		string StoreUrl()
		{
			if (Application.platform == RuntimePlatform.Android)
				return data.tale.urlGplay;
			return data.tale.urlItunes;
		}
	}
}
