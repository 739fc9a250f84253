using MiniJSON;
using System.Collections.Generic;

public class JsonToPromoList
{
	/// <summary>
	/// The sys_name list saved as a JSON array of strings.
	/// </summary>
	public static List<string> ProcessSysList(string json)
	{
		var list = new List<string>();
		var items = Json.Deserialize(json) as List<object>;
		foreach (var it in items)
		{
			list.Add((string)it);
		}
		return list;
	}
}
