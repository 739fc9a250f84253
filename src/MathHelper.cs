/*
 * Static helpers for frame-rate-scaled smoothing with a minimum speed, equality checks on three or
 * four ints, random picks that skip or avoid repeated values, 2D distance and snapping, and torque
 * that turns a body toward a target.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;

public class MathHelper{

	/// <summary>
	/// Lerps by the fraction amount*deltaTime. If that step is shorter than amount*4*deltaTime, it
	/// moves by that fixed distance instead, so the approach doesn't crawl near the target. For
	/// example, with amount 2 and deltaTime 0.02 at distance 1, the lerp step is 0.04 and the floor
	/// is 0.16, so it moves 0.16 without passing the target.
	/// </summary>
	public static Vector3 CapLerp(Vector3 current, Vector3 target, float amount)
	{
		var lerped = Vector3.Lerp (current, target, (amount * Time.deltaTime));
		if (Vector3.Distance (current,lerped) < amount * 4f * Time.deltaTime) {
			return Vector3.MoveTowards(current, target,  amount * 4f *Time.deltaTime );
		} else {
			return lerped;
		}
	}

	/// <summary>
	/// Same as CapLerp, but the minimum step is set separately as minSpeed*deltaTime rather than
	/// tied to the lerp amount.
	/// </summary>
	public static Vector2 CapLerp2(Vector2 current, Vector2 target, float lerpamount, float minSpeed)
	{
		var lerped = Vector2.Lerp (current, target, (lerpamount * Time.deltaTime));
		if (Vector2.Distance (current,lerped) < minSpeed * Time.deltaTime) {
			return Vector2.MoveTowards(current, target,  minSpeed *Time.deltaTime );
		} else {
			return lerped;
		}
	}

	/// <summary>
	/// Only logs an error when the values differ; execution continues.
	/// </summary>
	public static void AssertEqual(int a, int b, int c){
		if (!CompareInts (a, b, c)) {
			Debug.LogError ("Amounts are not equal");
		}
	}

	public static void AssertEqual(int a, int b, int c, int d){
		if (!CompareInts (a, b, c, d)) {
			Debug.LogError ("Amounts are not equal");
		}
	}

	public static bool CompareInts(int a, int b, int c){
		if (a != b || b != c) {
			return false;
		}
		return true;
	}
	
	public static bool CompareInts(int a, int b, int c, int d){
		if (a != b || b != c || c != d) {
			return false;
		}
		return true;
	}

	/// <summary>
	/// Collects min..max-1 minus except and picks one uniformly. If nothing is left (max&lt;=min,
	/// or the only value is except), indexing the empty list throws.
	/// </summary>
	public static int RandomRangeExcept (int min, int max, int except){
		List<int> options = new List<int>();
		
		for (int i = min; i < max; i++){
			if (i != except)
			{
				options.Add (i);
			}
		}
		
		return options[Random.Range (0, options.Count)];
	}

	/// <summary>
	/// Same stepping as CapLerp, but the result keeps current.z, so only x and y change.
	/// </summary>
	public static Vector3 CapLerp2D(Vector3 current, Vector3 target, float amount)
	{
		var lerped = Vector3.Lerp (current, target, (amount * Time.deltaTime));
		Vector3 newpos;
		
		if (Vector3.Distance (current,lerped) < amount * 4f * Time.deltaTime) {
			newpos = Vector3.MoveTowards(current, target,  amount * 4f *Time.deltaTime );
		} else {
			newpos = lerped;
		}
		newpos.z = current.z;
		return newpos;
	}

	public static float Distance2D(Vector3 positiona, Vector3 positionb){
		return Vector2.Distance(new Vector2(positiona.x,  positiona.y), new Vector2(positionb.x, positionb.y));
	}

	/// <summary>
	/// Returns positionb's x and y with positiona's z.
	/// </summary>
	public static Vector3 Snap2D(Vector3 positiona, Vector3 positionb){
		return new Vector3(positionb.x, positionb.y, positiona.z);
	}
      
	/// <summary>
	/// range counts max as included, and too few values logs an error and returns null. For each
	/// value it tries up to four fresh draws, then steps with wraparound through min..max-1 until
	/// it finds an unused value. After range+1 steps it logs an error and adds whatever value it
	/// reached.
	/// </summary>
	static public int[] GenerateNumberOfUniqueIntsInRangeB(int num, int min, int max)
	{
		int range = (max + 1) - min;
		if (range < num)
		{
			Debug.LogError("Range is not big enough to return the number of unique values");
			return null;
		}
		List<int> taken = new List<int>();
		
		int next = 0;
		for (int i = 0; i < num; i++)
		{
			// The int overload of Random.Range excludes max, and so does the CircularNextInt stepping.
			next = UnityEngine.Random.Range(min, max);
			int innerCounter = 0;
			for (int b = 0; b < 4; b++)
			{
				next = UnityEngine.Random.Range(min, max);
				if(!taken.Contains(next))
				{
					break;
				}
			}
			while (taken.Contains(next))
			{
				next = CircularNextInt(next, min, max - 1);
				innerCounter++;
				if(innerCounter > range)
				{
					Debug.LogError("Breaking while loop, failed to find a unique value");
					break;
				} 
			}
			taken.Add(next);
		}  
		return taken.ToArray();
	}
	
	//return int array with number of values in size.
	static public int[] GenerateNumberOfUniqueIntsInRange(int num, int min, int max)
	{
		int range = (max + 1) - min;
		if (range < num)
		{
			Debug.LogError("Range is not big enough to return the number of unique values");
			return null;
		}
		List<int> taken = new List<int>();
		
		int next = 0;
		for (int i = 0; i < num; i++)
		{
			next = UnityEngine.Random.Range(min, max);
			int innerCounter = 0;
			while (taken.Contains(next))
			{
				next = CircularNextInt(next, min, max);
				innerCounter++;
				if(innerCounter > range)
				{
					break;
				} 
			}
			taken.Add(next);
		}  
		return taken.ToArray();
	}
	
	/// <summary>
	/// Max is included: value 5 with min 0 and max 5 wraps to 0, and value 4 gives 5.
	/// </summary>
	static public int CircularNextInt(int value, int min, int max)
	{
		value++;
		if(value > max)
		{
			value = min;
		}
		return value;
	}
	


	/// <summary>
	/// Get the torque to achieve a rotation towards a target for a rigidbody
	/// </summary>
	public static Vector3 GetTorqueForLookRotation( Transform current, Transform target, float force ){
		// Not normalized, so the cross product's length grows with distance and with the sine of
		// the angle. Multiplying by the angle in degrees and by force makes the torque stronger
		// the further the body is turned away from the target.
		var targetRotAngle = target.position - current.position;    
		float angle = Vector3.Angle(current.forward, targetRotAngle);
		Vector3 torqueToAdd = Vector3.Cross(current.forward, targetRotAngle);
		return (torqueToAdd * angle * force);

	}

	public static float GetTorque2DForLookRotation(Transform current, Vector3 target, float force )
	{
		var targetRotAngle = target - current.position;    
		// Treats -right as the facing direction and returns only the z component, the spin axis
		// for 2D.
		float angle = Vector3.Angle(current.right*-1, targetRotAngle);
		Vector3 torqueToAdd = Vector3.Cross(current.right*-1, targetRotAngle);
		return (torqueToAdd * angle * force).z;
	}


}
