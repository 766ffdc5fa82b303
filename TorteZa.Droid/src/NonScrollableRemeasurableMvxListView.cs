using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using MvvmCross.Platforms.Android.Binding.Views;

namespace TorteZa.Droid
{
    /// <summary>
    /// Bound list that does not scroll: it measures as tall as all its items, and can be
    /// remeasured when an item changes height (e.g. an expandable item opens).
    /// </summary>
    public class NonScrollableRemeasurableMvxListView : MvxListView
    {
        public NonScrollableRemeasurableMvxListView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public NonScrollableRemeasurableMvxListView(Context context, IAttributeSet attrs, IMvxAdapter adapter) : base(context, attrs, adapter)
        {
        }

        protected NonScrollableRemeasurableMvxListView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
        {
            int expandSpec = MeasureSpec.MakeMeasureSpec(int.MaxValue >> 2, MeasureSpecMode.AtMost);
            base.OnMeasure(widthMeasureSpec, expandSpec);
        }

        /// <summary>
        /// Sets the list's height to the sum of its items' heights and the dividers between them.
        /// </summary>
        public void JustifyListViewHeightBasedOnChildren()
        {
            var adapter = Adapter;
            if (adapter == null)
                return;

            int totalHeight = 0;
            int widthSpec = MeasureSpec.MakeMeasureSpec(Width, MeasureSpecMode.AtMost);
            for (int i = 0; i < adapter.Count; i++)
            {
                var item = adapter.GetView(i, null, this);
                item.Measure(widthSpec, MeasureSpec.MakeMeasureSpec(0, MeasureSpecMode.Unspecified));
                totalHeight += item.MeasuredHeight;
            }

            var parameters = LayoutParameters;
            if (parameters == null)
                return;
            parameters.Height = totalHeight + DividerHeight * Math.Max(0, adapter.Count - 1);
            LayoutParameters = parameters;
            RequestLayout();
        }
    }
}
