// Stand-in for the app store's in-app purchase handler (no class of the game defines it): only the
// members this game calls. Nothing is bought here: HaveFullVersion answers false (unpaid); only a
// test's own call (TestSetFullVersion) may change it; PlayerLoop.Reset makes it unpaid again.
public class InAppPurchaseHandler
{
	static InAppPurchaseHandler _instance;

	static InAppPurchaseHandler()
	{
		UnityEngine.PlayerLoop.OnReset += () => _instance = null;
	}

	public static InAppPurchaseHandler instance
	{
		get { return _instance ?? (_instance = new InAppPurchaseHandler()); }
	}

	public bool HaveFullVersion { get; private set; }

	/// <summary>Only tests call this.</summary>
	public void TestSetFullVersion(bool owned)
	{
		HaveFullVersion = owned;
	}
}
