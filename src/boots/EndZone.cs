using UnityEngine;

/// <summary>
/// A trigger at the end of the jumping cat's run.
/// </summary>
public class EndZone : MonoBehaviour
{
}
