using System;

namespace BaseResourceManager
{
	/// <summary>
	/// An English word of the catalogue and its Russian translation, filled in the inspector.
	/// </summary>
	[Serializable]
	public class TransValues
	{
		public string engValue = string.Empty;
		public string rusValue = string.Empty;
	}
}
