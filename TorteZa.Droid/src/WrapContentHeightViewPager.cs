using Android.Content;
using Android.Util;
using Android.Views;
using AndroidX.ViewPager.Widget;

namespace TorteZa.Droid
{
    /// <summary>
    /// Pager whose height follows its pages, written from its callers: the pages are measured at
    /// the pager's width with an open height, and the pager takes the tallest.
    /// </summary>
    public class WrapContentHeightViewPager : ViewPager
    {
        public WrapContentHeightViewPager(Context context) : base(context)
        {
        }

        public WrapContentHeightViewPager(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
        {
            int height = 0;
            for (int i = 0; i < ChildCount; i++)
            {
                View child = GetChildAt(i);
                child.Measure(widthMeasureSpec, MeasureSpec.MakeMeasureSpec(0, MeasureSpecMode.Unspecified));
                if (child.MeasuredHeight > height)
                {
                    height = child.MeasuredHeight;
                }
            }

            if (height != 0)
            {
                heightMeasureSpec = MeasureSpec.MakeMeasureSpec(height, MeasureSpecMode.Exactly);
            }

            base.OnMeasure(widthMeasureSpec, heightMeasureSpec);
        }
    }
}
