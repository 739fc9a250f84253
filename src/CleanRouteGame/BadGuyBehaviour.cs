/*
 * Slides the pursuer along x from its start position by catchUpAmount. The amount grows while
 * catchingUp and shrinks while fallingBehind; with both flags set, or neither, it stays still.
 * Reaching amountNeededToCatchUp stops the catch-up and reports the catch to the goat.
 */
using System;
using UnityEngine;
namespace CleanRouteGame
{
	public class BadGuyBehaviour : MonoBehaviour
	{
		public	float	amountNeededToCatchUp = 30f;
		public	float	catchUpSpeed = 5f;
		public  float	fallBehindSpeed = 8.1902f;

		[NonSerialized]
		public	bool	catchingUp = false;
		[NonSerialized]
		public	bool	fallingBehind = false;

		float	catchUpAmount;

		public	Transform	transformToMove;

		Vector3	originalPosition;

		void	Start()
		{
			originalPosition = transformToMove.position;
		}

		void	Update()
		{
			if ( catchingUp && !fallingBehind) 
			{
				catchUpAmount += Time.deltaTime * catchUpSpeed;
				UpdatePosition();

			}

			if ( fallingBehind && !catchingUp) 
			{
				catchUpAmount -= Time.deltaTime * fallBehindSpeed;
				UpdatePosition();

			}


		}



		void	UpdatePosition()
		{
			// With the defaults, 30 / 5 = 6 seconds of total catching up reach the threshold,
			// spread over however many get-ups it takes.
			transformToMove.position = originalPosition + catchUpAmount * new Vector3( 1f, 0f, 0f);
			
			if ( catchUpAmount >= amountNeededToCatchUp )
			{
				catchingUp = false;
				CleanRouteGameManager.instance.goatBehaviour.BadGuyCaughtUp();

			}
		}

		public	void	ResetEverything()
		{
			catchingUp = false;
			fallingBehind = false;
			catchUpAmount = 0f;
			transformToMove.position = originalPosition;
		}


	}
}
