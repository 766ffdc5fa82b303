/*
 * Page transformer for ViewPager2 that shifts each page toward the current one by a fixed number
 * of pixels per page step, so neighbouring pages peek in from the sides. The shift is applied
 * along X or Y, depending on the pager's orientation.
 */
using System;

using Android.Runtime;
using Android.Views;
using AndroidX.ViewPager2.Widget;

namespace TorteZa.Droid.Views.Main.HomeResume.Adapters
{
    public class CarrouselPage2Transformer : Java.Lang.Object, ViewPager2.IPageTransformer
    {
        #region Private property
        private float MIN_SCALE = 0.85f;
        #endregion

        #region Instance variables
        private float pageMarginPx;
        private float offsetPx;
        private float delta;
        #endregion

        public CarrouselPage2Transformer(float offset, float pageMargin)
        {
            offsetPx = offset;
            pageMarginPx = pageMargin;
        }

        #region Public methods
        public void TransformPage(View page, float position)
        {
            // A page's parent is ViewPager2's internal RecyclerView, so the pager itself is two
            // levels up.
            var viewPager = page.Parent.Parent as ViewPager2;

            // Example: an offset of 20 and a margin of 10 give -50 px per unit of position. The
            // page at position 1 moves 50 px toward the centre, and the page at -1 moves 50 px the
            // other way.
            var offset = position * -(2 * offsetPx + pageMarginPx);
            if (viewPager.Orientation == ViewPager2.OrientationHorizontal)
            {
                page.TranslationX = offset;
            }
            else
            {
                page.TranslationY = offset;
            }
        }
        #endregion
    }
}
