using UnityEngine;
using UnityEngine.UI;

public class PageToggle : MonoBehaviour
{

    public ScrollPageIcons scrollPageIcons;
    public int index;

    private Toggle toggle;

    void Awake()
    {
        toggle = GetComponent<Toggle>();
    }

    /// <summary>
    /// The listener is only attached while the object is enabled, so a disabled toggle does not
    /// move the page icons.
    /// </summary>
    void OnEnable()
    {
        toggle.onValueChanged.AddListener(OnPageToggle);
    }

    void OnDisable()
    {
        toggle.onValueChanged.RemoveListener(OnPageToggle);
    }

    void OnPageToggle(bool value)
    {
        // Only switching a toggle on scrolls the icons. Switching it off does nothing.
        if (value)
        {
            scrollPageIcons.moveToIndex(index);
        }
    }

    /// <summary>
    /// Gives the toggle focus and switches it on, so the icons scroll to this index.
    /// </summary>
    public void TurnOn()
    {
        toggle.Select();
        toggle.isOn = true;
    }
}
