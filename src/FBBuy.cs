/*
 * Starts a purchase through the hosting web page and handles Facebook login and payment results.
 * Buy hands control to the page's purchaseApp function. PayDone reads a JSON reply and opens the
 * success menu only when its status is completed.
 */
using UnityEngine;
using System.Collections.Generic;

public class FBBuy : MonoBehaviour 
{
	string lastResponse;
	
	public GameObject hide;
	
	private void Awake()
	{
	}
	
	public void Buy()
	{
		Application.ExternalCall("purchaseApp");
	}
	
	void CallFBLogin()
	{
		// Skips initialization and login when a session already exists.
		if(FB.IsLoggedIn) Pay();
		else FB.Init(Inited);
	}
	
	void Inited()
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
		}
	}

	void Pay()
	{
		print("I Pay!");
	}

	void PayDone(FBResult result)
	{
		Dictionary<string, object> dict = TPMiniJSON.Json.Deserialize(result.Text) as Dictionary<string, object>;
		
		object value;
		// A missing status key leaves value null, so no menu is shown.
		dict.TryGetValue("status", out value);
		
		if (value != null)
		{
			string str = (string)value;
			if (str == "completed")
			{
				MenuEvents.instance.showMenu.OnNext("SuccessfulPurchase"); 
			}
		}
	}
}
