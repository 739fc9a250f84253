/*
 * Converts one MiniJSON object dictionary into a TaleData. Missing or null keys leave field
 * defaults. The comma-separated tags are split into tagList, and the kingdom name is parsed into
 * the enum.
 */
using MiniJSON;
using System.Collections.Generic;
using UnityEngine;

namespace king
{
	public class JsonToTaleData
	{
		public static TaleData Convert(Dictionary<string, object> it)
		{
			TaleData td = new TaleData();
			GetItemString("_id", ref td._id, it);
			GetItemString("title", 		ref td.title, it);
			GetItemString("desc", 		ref td.desc, it);
			GetItemString("sys_name", 	ref td.sys_name, it);
			GetItemString("ruTitle", 	ref td.ruTitle, it);
			GetItemString("ruDesc", 	ref td.ruDesc, it);
			GetItemString("urlItunes", 	ref td.urlItunes, it);
			GetItemString("urlGplay", 	ref td.urlGplay, it);
			GetItemString("urlAmazon", 	ref td.urlAmazon, it);
			GetItemString("urlFacebook",ref td.urlFacebook, it);
			GetItemString("tags", 		ref td.tags, it);
			// imgVer is read as a long, because MiniJSON yields integer numbers as long; a
			// fractional number would break the cast.
			GetItemInt("imgVer",			ref td.imgVer, it);
			if (!string.IsNullOrEmpty(td.tags))
			{
				// The split keeps spaces and empty parts. Example: "a, b" gives "a" and " b".
				td.tagList = new List<string>(td.tags.Split(",".ToCharArray()));
			}
			GetItemString("kingdom", 	ref td.sKingdom, it);
			if (!string.IsNullOrEmpty(td.sKingdom))
			{
				// Enum.Parse is case-sensitive here and throws for a name that is not a Kingdom
				// member.
				td.kingdom = (TaleData.Kingdom)System.Enum.Parse(typeof(TaleData.Kingdom), td.sKingdom);
			}
			
			GetItemBool("use",			ref td.use, it);
			return td;
		}

		static void GetItemString(string key, ref string target, Dictionary<string, object> dataConv)
		{
			object it = null;
			dataConv.TryGetValue(key, out it);
			if(it != null)
			{
				target = (string)it;
			}
		}
		
		static void GetItemInt(string key, ref long target, Dictionary<string, object> dataConv)
		{
			object it = null;
			dataConv.TryGetValue(key, out it);
			if(it != null)
			{
				target = (long)it;
			}
		}

		static void GetItemBool(string key, ref bool target, Dictionary<string, object> dataConv)
		{
			object it = null;
			dataConv.TryGetValue(key, out it);
			if (it != null)
			{
				target = (bool)it;
			}
		}
	}
}
