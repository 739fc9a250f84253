using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The bar of BaseImageBar for views that are not bars themselves: setting barValue turns on the
/// first barValue images in list order and hides the rest.
/// </summary>
public class BaseBarControl
{
    public List<GameObject> barImages;
    private int _val = 0;

    public int barValue
    {
        get { return _val; }
        set
        {
            foreach (GameObject i in barImages)
            {
                i.SetActive(false);
            }

            int idxb = 0;
            foreach (GameObject i in this.barImages)
            {
                if (idxb < value)
                {
                    i.SetActive(true);
                }
                idxb++;
            }

            // Stored clamped to 0..barImages.Count.
            _val = value;
            if (_val < 0)
            {
                _val = 0;
            }
            if (_val > barImages.Count)
            {
                _val = barImages.Count;
            }
        }
    }
}
