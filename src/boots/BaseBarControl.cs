using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The bar of BaseImageBar for views that are not bars themselves: setting barValue turns on the
/// first barValue images in list order and hides the rest.
/// </summary>
public class BaseBarControl
{
    public List<GameObject> barImages;

    public int barValue
    {
        set
        {
            for (int i = 0; i < barImages.Count; i++)
            {
                barImages[i].SetActive(i < value);
            }
        }
    }
}
