using System;
using UnityEngine;

namespace BaseResourceManager
{
	/// <summary>
	/// A tale's image as CrossDataControll keeps it, by the tale's sys_name; image stays null until
	/// ImagePersitance has loaded or downloaded it.
	/// </summary>
	[Serializable]
	public class PersistedImage
	{
		public string sys_name = string.Empty;
		public Sprite image;
	}
}
