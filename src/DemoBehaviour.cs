/*
 * Holds an inspector-editable list of strings and a list of 2D points.
 */
using UnityEngine;
using System.Collections.Generic;

public class DemoBehaviour : MonoBehaviour
{
	public List<string>  wishlist = new List<string>();
	public List<Vector2> points   = new List<Vector2>();
}
