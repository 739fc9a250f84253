// Stand-in for 2D Toolkit's tk2dUIItem: only what this game uses. The game's click handlers
// (CenterItem.Clicked, OpenAppStore.OpenStore) take the clicked item as their argument and read
// none of its members; the host sends those messages with the item.
using UnityEngine;

public class tk2dUIItem : MonoBehaviour
{
}
