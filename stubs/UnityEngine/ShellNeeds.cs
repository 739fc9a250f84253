// Stand-in for the Unity members the picture-book shell calls (the page turn, the shipped art): only
// these members, plain.
using System;
using System.IO;

namespace UnityEngine
{
	public partial class Component
	{
		/// <summary>Unity 4's shortcut to the object's Renderer.</summary>
		public Renderer renderer => GetComponent<Renderer>();
	}

	public static partial class Resources
	{
		/// <summary>The game's Resources folder ships next to the program, whatever the working folder is.</summary>
		static Resources() { folders.Add(Path.Combine(AppContext.BaseDirectory, "Resources")); }
	}
}
