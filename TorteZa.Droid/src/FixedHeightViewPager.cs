/*
 * A ViewPager whose height is fixed once SetCoberturaDetails has been called, and otherwise equals
 * its tallest child. OnMeasure reads _fixedHeight, where -1 means not set, and always passes an
 * exact height spec to the base pager.
 */
using System;
using Android.Content;
using Android.Util;
using Android.Views;
using AndroidX.ViewPager.Widget;

namespace TorteZa.Droid
{
    public class FixedHeightViewPager : AndroidX.ViewPager.Widget.ViewPager
    {
        private int _fixedHeight = -1;

        public FixedHeightViewPager(Context context) : base(context)
        {
        }

        public FixedHeightViewPager(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        protected FixedHeightViewPager(IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Height is 1200 plus one item height per entry, in pixels. Example: 4 entries of 150 px
        /// give 1200 + 600 = 1800; calling again replaces the earlier value.
        /// </summary>
        public  void SetCoberturaDetails(int coberturaCount, int coberturaItemHeight)
        {
            var placeholderHeight = 1200;
            _fixedHeight = placeholderHeight;
            var coberturaHeights = coberturaCount * coberturaItemHeight;
            _fixedHeight += coberturaHeights;
        }

        protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
        {
            var mode = MeasureSpec.GetMode(widthMeasureSpec);
            MeasureSpec.GetSize(widthMeasureSpec);
            int newHeightMeasureSpec;
            if (_fixedHeight >= 0)
            {
                newHeightMeasureSpec = MeasureSpec.MakeMeasureSpec(_fixedHeight, MeasureSpecMode.Exactly);
            }
            else
            {
                // Each child is measured with unlimited height to find its natural size; for pages
                // of 300 and 500 px the pager becomes 500 px tall.
                var maxHeight = 0;
                for (var i = 0; i < ChildCount; i++)
                {
                    var child = GetChildAt(i);
                    child.Measure(widthMeasureSpec, MeasureSpec.MakeMeasureSpec(0, MeasureSpecMode.Unspecified));
                    var height = child.MeasuredHeight;
                    if (height > maxHeight) maxHeight = height;
                }

                newHeightMeasureSpec = MeasureSpec.MakeMeasureSpec(maxHeight, MeasureSpecMode.Exactly);
            }

            base.OnMeasure(widthMeasureSpec, newHeightMeasureSpec);
        }

    }
}
