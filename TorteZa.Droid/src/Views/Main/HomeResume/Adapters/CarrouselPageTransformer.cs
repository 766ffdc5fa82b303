/*
 * ViewPager page transformer that shrinks each page according to its distance from a reference
 * position. That position is moved by the left padding, measured in page widths. The page at the
 * reference position stays at full size.
 */
using System;

using Android.Runtime;
using Android.Views;
using AndroidX.ViewPager.Widget;
using Java.Interop;

namespace TorteZa.Droid.Views.Main.HomeResume.Adapters
{
    public class CarrouselPageTransformer : Java.Lang.Object, ViewPager.IPageTransformer
    {
        #region Private property
        private float MIN_SCALE = 0.85f;
        #endregion

        #region Instance variables
        private float paddingLeft;
        private float paddingRight;
        private float delta;
        #endregion

        #region Constructors
        public CarrouselPageTransformer(float paddingLeft, float paddingRight)
        {
            this.paddingLeft = paddingLeft;
            this.paddingRight = paddingRight;
        }
        #endregion
        #region Public methods
        public void TransformPage(View page, float position)
        {
            // delta is the left padding as a fraction of the page width. A page that has not been
            // measured yet (width 0) gets delta 0 and stays at full scale.
            delta = page.Width != 0 ? paddingLeft / page.Width : 0;
            // Example: a padding of 100 px and a width of 1000 px give a delta of 0.1, so position
            // 1.1 becomes 1.0.
            position = position - delta;
            float absolutePosition = Math.Abs(position);

            if (position == 0)
            {
                page.ScaleX = 1f;
                page.ScaleY = 1f;
            }
            else
            {
                // This simplifies to 1 - delta × |position|. With the example above, a page at
                // shifted position 1.0 scales to 0.9, and one at 0.5 scales to 0.95.
                page.ScaleX = 1 + (delta * (1 - absolutePosition)) - delta;
                page.ScaleY = 1 + (delta * (1 - absolutePosition)) - delta;
            }
        }
        #endregion
    }
}
