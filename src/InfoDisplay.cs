/*
 * Shows details of the selected item and picks between an open and an install button. Other code
 * pushes text, system names, URLs and tale data through the static evt subjects. Start subscribes
 * to each one, ties the subscriptions to this GameObject, and records the container position and
 * the current language. Destroying the component completes every subject and replaces evt, so
 * later subscribers get a fresh set.
 */
using System;
using UnityEngine;
using TMPro;
using UniRx;
using king;
using boots;
using UnityEngine.UI;

public class InfoDisplay : MonoBehaviour {
  
	public TextMeshProUGUI textBox;
	public bool useAlt;
	public TextBoxController textControll;
	public TextMeshProUGUI titleBox,
	kingdomTitle;

	public GameObject installBtn;
	public GameObject openBtn;
	public Transform textboxContainer;
	Vector3 containerPos;
	string sys_name;
	string url;
	Lang language;
	public static Evts evt = new Evts();

	public class Evts{
		public Subject<string> textUpdate = new Subject<string> ();
		public Subject<string> sysUpdate = new Subject<string> ();
		public Subject<string> urlUpdate = new Subject<string> ();
		public Subject<CompleteTale> dataUpdate = new Subject<CompleteTale> ();
		public Subject<Unit> installClicked = new Subject<Unit> ();
		public void Clear(){
			textUpdate.OnCompleted ();
			sysUpdate.OnCompleted ();
			urlUpdate.OnCompleted ();
			dataUpdate.OnCompleted ();
			installClicked.OnCompleted ();
		}
	}
	void Start () {
		evt.textUpdate.Subscribe(s=>{
			if(useAlt){
				textControll.SetText(s);
			}else{
				textBox.text = s;
			}
			// Each text update moves the container back to the position captured in Start.
			textboxContainer.position = containerPos;
		}).DisposeWith(gameObject);
		evt.sysUpdate.Subscribe(s=>{
			// When the check on the name without underscores plus the scheme suffix passes, the
			// open button replaces the install button.
			if(ExternMobile.CheckUrl(CleanString(s) + "LanlaNex://")){
				openBtn.SetActive(true);
				installBtn.SetActive(false);
			}else{
				openBtn.SetActive(false);
				installBtn.SetActive(true);
			}
			sys_name = s;
		}).DisposeWith(gameObject);
		evt.urlUpdate.Subscribe(u=>{
			this.url = u;
		}).DisposeWith(gameObject);
		containerPos = textboxContainer.position;
		evt.dataUpdate.Subscribe(dat=>{
			// The language value comes from the usingLang subscription, and any value other than
			// English selects ruTitle.
			if(language == Lang.English){
				titleBox.text = dat.tale.title;
			}else{
				titleBox.text = dat.tale.ruTitle;
			}

			kingdomTitle.text = CrossDataControll.instance.GetKingdomText(dat.tale.kingdom);
			
		}).DisposeWith(gameObject);
		LanguageEvents.instance.usingLang.Subscribe(lang=>{
			language = lang;
			
		}).DisposeWith(gameObject);
		evt.installClicked.Subscribe(_=>{
			this.Install();
		}).DisposeWith(gameObject);

	}

	string CleanString(string s){
		return s.Replace("_", string.Empty);
	}
	// Update is called once per frame
	void Update () {
		
	}

	public void Install(){
		
		Application.OpenURL(url);
		print(url);
	}

	public void Open(){
		Application.OpenURL(CleanString(sys_name) + "LanlaNex://");
	}
	void OnDestroy(){
		evt.Clear ();
		evt = new Evts ();
	}
}
