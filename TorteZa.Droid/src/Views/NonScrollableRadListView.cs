using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Com.Telerik.Widget.List;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// A Telerik list that does not scroll by itself, written from its callers and layouts: it
    /// measures to the full height of its items (as NonScrollableRemeasurableMvxListView does), so
    /// the screen around it scrolls; the callers add its reorder behavior and adapter.
    /// </summary>
    public class NonScrollableRadListView : RadListView
    {
        public NonScrollableRadListView(Context context) : base(context)
        {
        }

        public NonScrollableRadListView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        protected NonScrollableRadListView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
        {
            int expandSpec = MeasureSpec.MakeMeasureSpec(int.MaxValue >> 2, Android.Views.MeasureSpecMode.AtMost);
            base.OnMeasure(widthMeasureSpec, expandSpec);
        }
    }
}
