using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Page prefab names that take the place of the tile names; none are set, so the page list comes
/// from the tiles alone.
/// </summary>
public class PrefabOverride : MonoBehaviour
{
    public static List<string> _prefabList = new List<string>();
}
