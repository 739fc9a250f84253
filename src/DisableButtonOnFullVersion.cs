/*
 * Hides its own GameObject once the full version is owned: at Start if it was already bought, or
 * when a FullVersionPurchasedEvent arrives while the object is enabled.
 */
using UnityEngine;

public class DisableButtonOnFullVersion : MonoBehaviour {

    void OnEnable () {
        Events.instance.AddListener<FullVersionPurchasedEvent>(OnFullVersionPurchased);
    }

    void Start()
    {
        if (InAppPurchaseHandler.instance.HaveFullVersion)
        {
            gameObject.SetActive(false);
        }
    }

    void OnDisable()
    {
        Events.instance.RemoveListener<FullVersionPurchasedEvent>(OnFullVersionPurchased);
    }

    void OnFullVersionPurchased(FullVersionPurchasedEvent e)
    {
        gameObject.SetActive(false);
    }
}
