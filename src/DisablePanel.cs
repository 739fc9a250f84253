/*
 * Unity component whose two public methods switch the assigned objectToDisable off or on.
 */
using UnityEngine;

public class DisablePanel : MonoBehaviour
{
        public GameObject objectToDisable;

        public void PanelDisable()
        {
            objectToDisable.SetActive(false);
        }
        public void PanelEnable()
        {
            objectToDisable.SetActive(true);
    }
}
