// Stand-in for TPMiniJSON, the second MiniJSON copy shipped with a payment add-on: only the members
// this game calls. It parses exactly as the MiniJSON stand-in does.
namespace TPMiniJSON
{
	public static class Json
	{
		public static object Deserialize(string json)
		{
			return MiniJSON.Json.Deserialize(json);
		}
	}
}
