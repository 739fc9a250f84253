using UnityEngine;

namespace GameBasics
{
	public static class GameObjectExtensions
	{
		/// <summary>
		/// child is the child of that name, made at the parent's position when missing. True only
		/// when it was made.
		/// </summary>
		public static bool MakeChildIfDoesntExist( this Transform parent, string name, out Transform child)
		{
			child = parent.Find( name );
			if ( child)
			{
				return false;
			}

			child = new GameObject( name ).transform;
			child.SetParent( parent, false);
			return true;
		}

		/// <summary>
		/// The component of type T, added when the object has none.
		/// </summary>
		public static T EnsureComponentB<T>( this GameObject gameObject) where T : Component
		{
			T component = gameObject.GetComponent<T>();
			if ( component == null)
			{
				component = gameObject.AddComponent<T>();
			}
			return component;
		}
	}
}
