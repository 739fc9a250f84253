using UnityEngine;
using System;
using UniRx;

public class MenuBlocker : MonoBehaviour
{
	private BoxCollider2D box;
   

	private void Start()
	{
		ViewBindings.DisposeWith(MenuEvents.instance.showMenu.Subscribe(val => {
			Activate();
		}), gameObject);

		ViewBindings.DisposeWith(MenuEvents.instance.showMenuWithMessage.Subscribe(val => {
			Activate();
		}), gameObject);

		ViewBindings.DisposeWith(MenuEvents.instance.menuOpenState.Where(open => !open).Subscribe(val => {
			Deactivate();
		}), gameObject);

		// The collider starts off, turns on for either show event and off when the menu closes, so it catches
		// clicks only while a menu is showing.
		box = GetComponent<BoxCollider2D>();

		box.enabled = false;

		
        Debug.Log("start getting called");
	}

	private void Activate()
	{
        Debug.Log("getting called");
		box.enabled = true;
	}

	private void Deactivate()
	{
        Debug.Log("de getting called");
		box.enabled = false;
	}
}
