using System.Collections.Generic;
using System;

namespace king
{
	/// <summary>
	/// One tale of the catalogue as the server lists it (see JsonToTaleData); tagList and kingdom are
	/// read from tags and sKingdom.
	/// </summary>
	[Serializable]
	public class TaleData
	{
		public enum Kingdom
		{
			GreatFeats,
			Heart,
			Commitment
		}

		public string _id = string.Empty;
		public string title = string.Empty;
		public string desc = string.Empty;
		public string sys_name = string.Empty;
		public string ruTitle = string.Empty;
		public string ruDesc = string.Empty;
		public string urlItunes = string.Empty;
		public string urlGplay = string.Empty;
		public string urlAmazon = string.Empty;
		public string urlFacebook = string.Empty;
		public string tags = string.Empty;
		public List<string> tagList;
		public string sKingdom = string.Empty;
		public Kingdom kingdom;
		public long imgVer;
		public bool use;
	}
}
