using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace TorteZa.Droid
{
    /// <summary>
    /// GridView that does not scroll: it measures as tall as all its rows, so the screen's own
    /// scroll view moves it.
    /// </summary>
    public class NonScrollableGridView : GridView
    {
        public NonScrollableGridView(Context context) : base(context)
        {
        }

        public NonScrollableGridView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public NonScrollableGridView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
        }

        protected NonScrollableGridView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
        {
            // The largest size a MeasureSpec holds, at most: the grid takes the height of all rows.
            int expandSpec = MeasureSpec.MakeMeasureSpec(int.MaxValue >> 2, MeasureSpecMode.AtMost);
            base.OnMeasure(widthMeasureSpec, expandSpec);
        }
    }
}
