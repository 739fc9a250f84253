using UnityEngine;

namespace GameBasics
{
	/// <summary>
	/// Jump lifts jumpTransform along an arc of jumpHeight for jumpTime seconds; jumping is true from
	/// Jump until it lands.
	/// </summary>
	public class JumpSimple : MonoBehaviour
	{
		public	Transform	jumpTransform;
		public	float	jumpHeight = 6f;
		public	float	jumpTime = 2.2f;

		[System.NonSerialized]
		public	bool	jumping;

		float	jumpTimer;
		float	groundY;

		void	Awake()
		{
			if ( !jumpTransform)
			{
				jumpTransform = transform;
			}
		}

		public	void	Jump()
		{
			jumping = true;
			jumpTimer = 0f;
			groundY = jumpTransform.localPosition.y;
		}

		void	Update()
		{
			if ( jumping)
			{
				jumpTimer += Time.deltaTime;
				float t = Mathf.Min( jumpTimer / jumpTime, 1f);

				Vector3 pos = jumpTransform.localPosition;
				pos.y = groundY + 4f * jumpHeight * t * (1f - t);
				jumpTransform.localPosition = pos;

				if ( t >= 1f)
				{
					jumping = false;
				}
			}
		}
	}
}
