/*
 * Holds a static Unit stream that components subscribe to for button presses.
 */
using UnityEngine;
using UniRx;

public class PreClickEvent : MonoBehaviour
{
	public static Subject<Unit> buttonHit = new Subject<Unit>();
}
