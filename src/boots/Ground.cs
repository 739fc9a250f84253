using UnityEngine;

/// <summary>
/// Ground the jumping cat lands on when it touches it.
/// </summary>
public class Ground : MonoBehaviour
{
}
