// Stand-in for the Facebook SDK (FB, FBResult and its callback delegates): only the members this
// game calls. A plain sign-in service with no network: Init answers at once; nobody is logged in,
// and Login answers as a login the player cancelled, until a test's own call (TestAcceptLogin)
// makes the player accept. Everything sent is recorded (LoginScopes, Feeds, AppActivations).
// PlayerLoop.Reset returns it to its first state.
using System.Collections.Generic;
using UnityEngine;

public delegate void InitDelegate();
public delegate void FacebookDelegate(FBResult result);

/// <summary>The answer of a call: Error is null on success.</summary>
public class FBResult
{
	public FBResult(string text, string error)
	{
		Text = text;
		Error = error;
	}

	public string Text { get; private set; }
	public string Error { get; private set; }
	/// <summary>Always null: no call of this game fetches a picture.</summary>
	public Texture2D Texture { get; private set; }
}

/// <summary>One post sent with FB.Feed: the link and the text shown with it.</summary>
public class FBFeedPost
{
	public string Link, LinkName, LinkDescription;
}

public static class FB
{
	static bool loginAccepted;

	static FB()
	{
		PlayerLoop.OnReset += () => {
			IsInitialized = IsLoggedIn = loginAccepted = false;
			LoginScopes.Clear();
			Feeds.Clear();
			AppActivations = 0;
		};
	}

	public static bool IsInitialized { get; private set; }
	public static bool IsLoggedIn { get; private set; }

	public static readonly List<string> LoginScopes = new List<string>();
	public static readonly List<FBFeedPost> Feeds = new List<FBFeedPost>();
	public static int AppActivations { get; private set; }

	/// <summary>Only tests call this: the player accepts the login dialog from now on.</summary>
	public static void TestAcceptLogin()
	{
		loginAccepted = true;
	}

	public static void Init(InitDelegate onInitComplete)
	{
		IsInitialized = true;
		onInitComplete();
	}

	public static void Login(string scope, FacebookDelegate callback)
	{
		LoginScopes.Add(scope);
		if (loginAccepted)
			IsLoggedIn = true;
		callback(new FBResult(null, null));
	}

	public static void ActivateApp()
	{
		AppActivations++;
	}

	/// <summary>Posts to the feed of the logged-in player and answers with the post's id.</summary>
	public static void Feed(string toId, string link, string linkName, string linkCaption, string linkDescription,
		string picture, string mediaSource, string actionName, string actionLink, string reference,
		Dictionary<string, string[]> properties, FacebookDelegate callback)
	{
		if (!IsLoggedIn)
		{
			callback(new FBResult(null, "not logged in"));
			return;
		}
		Feeds.Add(new FBFeedPost { Link = link, LinkName = linkName, LinkDescription = linkDescription });
		callback(new FBResult("{\"id\":\"" + Feeds.Count + "\"}", null));
	}
}
