using UnityEngine;
using System.Collections.Generic;

namespace GameBasics
{
	/// <summary>
	/// A fixed set of objects; a disabled one is free to be used again.
	/// </summary>
	public class GameObjectPool : MonoBehaviour
	{
		public	bool	disableAllOnAwake = false;
		public	List<GameObject>	objects = new List<GameObject>();

		void	Awake()
		{
			if ( disableAllOnAwake)
			{
				DisableAll();
			}
		}

		/// <summary>
		/// A random one of the disabled objects, or null when all are in use.
		/// </summary>
		public	GameObject	GetRandomDisabled()
		{
			List<GameObject> disabled = objects.FindAll( obj => !obj.activeSelf );

			if ( disabled.Count == 0)
			{
				return null;
			}

			return disabled[ Random.Range( 0, disabled.Count ) ];
		}

		public	void	DisableAll()
		{
			foreach ( GameObject obj in objects)
			{
				obj.SetActive(false);
			}
		}
	}
}
