using UnityEngine;

/// <summary>
/// A trigger that costs the jumping cat a life when it enters it.
/// </summary>
public class InstaKill : MonoBehaviour
{
}
