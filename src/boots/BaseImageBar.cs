/*
 * Shows an integer as a row of active images. Setting barValue turns on the first value images in
 * barImages and turns the rest off. The caught and bubbles change handlers both feed their value
 * into the bar.
 */
using System.Collections.Generic;
using UnityEngine;
namespace boots
{
    public class BaseImageBar : BaseImageBarViewBase
    {
        public List<GameObject> barImages;
        private int _val = 0;

        public int barValue
        {
            get { return _val; }
            set
            {
                foreach (GameObject image in barImages)
                {
                    image.SetActive(false);
                }

                // With value 3 and five images, indices 0 to 2 are shown; a negative value shows
                // none.
                int index = 0;
                foreach (GameObject image in this.barImages)
                {
                    if (index < value)
                    {
                        image.SetActive(true);
                    }
                    index++;
                }

                // The stored value is clamped to 0..Count only after the images are set, so the
                // getter never reports more images than exist.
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

        public override void CaughtChanged(int value)
        {
            base.CaughtChanged(value);
            barValue = value;
        }

        public override void BubblesChanged(int value)
        {
            base.BubblesChanged(value);
            barValue = value;
        }
    }
}
