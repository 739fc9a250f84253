/*
 * Posts a localized feed story to Facebook from a UI button, logging in first when needed. Awake
 * keeps the button disabled until the SDK reports initialization, and it tracks the current
 * language from LanguageEvents. ShareIt posts straight away for a logged-in player; otherwise it
 * logs in, and LoginCallback calls ShareIt again on success. The post uses either the English
 * texts or the r-prefixed Russian texts, and Callback sums up every response in lastResponse.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using UniRx;

public class FBShare : MonoBehaviour
{
	#region Private Variables

	private string FeedToId = "";
	public string FeedLink = "http://www.ellemex.com/puss-boots/";
	public string FeedLinkName = "Puss In Boots";
	public string FeedLinkCaption = "";
	public string FeedLinkDescription = "puss Desc";
	public string FeedPicture = "url to image";
	/// <summary>
	/// Russian counterparts of the three fields above, used only by CallRus.
	/// </summary>
	public string rFeedLinkName = "Puss In Boots";
	public string rFeedLinkCaption = "";
	public string rFeedLinkDescription = "puss Desc";
	private string FeedMediaSource = "";
	private string FeedActionName = "";
	private string FeedActionLink = "";
	private string FeedReference = "";

	private Dictionary<string, string[]> FeedProperties = new Dictionary<string, string[]>();

	#endregion

	#region Public Inspector Variables

	public Button fbButton;
	public bool ignoreLanguage;

	private bool fbInited;

	private boots.Lang lang;

	private bool IncludeFeedProperties;

	#endregion

	private string lastResponse;
	private Texture2D lastResponseTexture;

	void Awake()
	{
		if(!fbButton)
		{
			fbButton = GetComponent<Button>();
		}
		
		// Both the button and the fbInited guard start from the SDK's current state; FBInited sets
		// them once initialization finishes.
		fbButton.interactable = fbInited = FB.IsInitialized;
		
		if(!FB.IsInitialized)
		{
			FB.Init(FBInited);
		}

		// Sharing defaults to English. With ignoreLanguage set, no subscription is made and the
		// language never changes.
		lang = boots.Lang.English;

		// The subscription is disposed together with this GameObject, so it stops once the object
		// is destroyed.
		if(ignoreLanguage == false)
		LanguageEvents.instance.usingLang.Subscribe(l => 
		{
			lang = l;
		}).DisposeWith(gameObject);
	}

	void FBInited()
	{
		fbInited = true;
		fbButton.interactable = true;
	}
	
	void CallFBFeed()
	{
		Dictionary<string,string[]> feedProperties = null;
		if (IncludeFeedProperties)
			feedProperties = FeedProperties;

		// Only English and Russian post a feed. AnalyticsEvents.FBShare runs for every language
		// either way.
		if(lang == boots.Lang.English)
			CallEng ();

		if(lang == boots.Lang.Russian)
			CallRus ();
		
		AnalyticsEvents.FBShare();
	}

	void CallEng()
	{
		FB.Feed (FeedToId, FeedLink, FeedLinkName, FeedLinkCaption, FeedLinkDescription, FeedPicture, FeedMediaSource, FeedActionName, FeedActionLink, FeedReference, null, Callback);
	}

	void CallRus()
	{
		FB.Feed (FeedToId, FeedLink, rFeedLinkName, rFeedLinkCaption, rFeedLinkDescription, FeedPicture, FeedMediaSource, FeedActionName, FeedActionLink, FeedReference, null, Callback);
	}

	protected void Callback(FBResult result) {
		lastResponseTexture = null;
		
		// Some platforms return the empty string instead of null.
		if (!string.IsNullOrEmpty(result.Error))
		{
			// The checks run in order: an error wins over text, text wins over a texture, and
			// Empty Response covers the rest.
			lastResponse = "Error Response:\n" + result.Error;
		}
		else if (!string.IsNullOrEmpty(result.Text))
		{
			lastResponse = "Success Response:\n" + result.Text;
		}
		else if (result.Texture != null)
		{
			lastResponseTexture = result.Texture;
			lastResponse = "Success Response: texture\n";
		}	
		else
		{
			lastResponse = "Empty Response\n";
		}
	}	
	
	public void ShareIt()
	{
		// Presses that arrive before initialization completes are dropped, not queued.
		if(!fbInited) return;
		
		if(FB.IsLoggedIn) CallFBFeed();
		else CallFBLogin();
	}
	
	void CallFBLogin()
	{
		FB.Login("public_profile,email,user_friends", LoginCallback);
	}

	void LoginCallback(FBResult result)
	{
		// Some platforms return the empty string instead of null.
		if (!string.IsNullOrEmpty(result.Error))
		{
			lastResponse = "Error Response:\n" + result.Error;
		}
		else if (!FB.IsLoggedIn)
		{
			lastResponse = "Login cancelled by Player";
		} 
		else 
		{
			lastResponse = "Login was successful!";
			// Re-entering ShareIt now takes the logged-in branch, so the feed is posted without a
			// second login.
			ShareIt();
		}
	}
}
