/*
 * Edit-mode base that runs Initialize once, from Awake or Start depending on initOnAwake, and
 * again from Update while inited is false.
 */
using UnityEngine;
using boots;

namespace edit
{
	[ExecuteInEditMode]
	public class BaseInEditor : MonoBehaviour
	{
		public bool initOnAwake;
		public bool inited;

		public virtual void Awake ()
		{
			if (initOnAwake)
				Initialize ();
		}

		public virtual void Start ()
		{
			if (!initOnAwake) {
				Initialize ();
			}
		}

		public virtual void Update ()
		{
			if (!inited)
				Initialize ();
		}

		/// <summary>
		/// Overrides must call this base method, or inited stays false and Initialize reruns every
		/// Update.
		/// </summary>
		public virtual void Initialize ()
		{
			inited = true;
		}
	}
}
