/*
 * Handles one clickable item in a row of items. A click slides the item's parent using the negated
 * local x of this item. It also broadcasts the item's local position to every instance and sends
 * its PromoData to the loader's currentActive stream. Each instance set up through CurrentData
 * then fades with iTween: to defaultCol if the broadcast position is its own, otherwise to
 * dullColor.
 */
using UnityEngine;
using System.Linq;
using System;        
using UniRx;
public class CenterItem : MonoBehaviour {

	public Color dullColor = new Color(255,255,255,255);
	public Color defaultCol = new Color(255,255,255,255);
	private Color startColor;
	private const float animTime = 0.5f;
	private SpriteRenderer rend;
	private PromoData data;
	private bool isClone;
	private PromoPageLoader crossConnect;

	/// <summary>
	/// Static, so all CenterItem instances share one stream and each click reaches every
	/// subscriber.
	/// </summary>
	private static Subject<Vector3> newAnim = new Subject<Vector3>();
	// Use this for initialization
	void Start ()
	{
		rend = gameObject.GetComponent<SpriteRenderer>();
		rend.color = startColor;
		newAnim.Subscribe(x =>{

		// Items never given CurrentData ignore broadcasts.
		if (!isClone)
			return;

			if (x == transform.localPosition){
						// Skips the fade when the item already has the target color, so repeated
						// clicks don't restart it.
						if (rend.color == defaultCol)
							return;
						iTween.ValueTo(gameObject, iTween.Hash("onupdate", "ColorUpdate", "from",dullColor, "to", defaultCol, "time",animTime));

			}else{
				
						if (rend.color == dullColor)
							return;

						iTween.ValueTo(gameObject, iTween.Hash("onupdate", "ColorUpdate", "from",defaultCol, "to", dullColor, "time",animTime));
			}
		}).DisposeWith(gameObject);
	}

	public void CurrentData(PromoData _data, PromoPageLoader theCross)
	{
		isClone = true;
		startColor = dullColor;
		data = _data;
		crossConnect = theCross;
		// startColor is only read in Start, so this switch has an effect only if firstDone emits
		// before Start runs.
		crossConnect.firstDone.Subscribe(x => {startColor = defaultCol;});
	}

	private void Clicked(tk2dUIItem clickedUIItem){
			iTween.MoveTo(transform.parent.gameObject, iTween.Hash("isLocal",true, "position",transform.parent.localPosition.UpX(-1f * transform.localPosition.x),"time",animTime));
			newAnim.OnNext(transform.localPosition);

		crossConnect.currentActive.OnNext (data);
	}
	void ColorUpdate(Color col)
	{
		rend.color = col;
	}
}
