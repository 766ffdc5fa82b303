/*
 * View that draws one dot per page of a ViewPager2. Each setter stores its value and calls
 * Invalidate, so the next OnDraw uses it. SetViewPager attaches a PageCallback whose
 * OnPageSelected writes currentPage back into this view and redraws it. OnDraw reads the page
 * count from the pager's adapter on every draw, so nothing is drawn until a pager with a non-empty
 * adapter is set.
 */
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Views;
using AndroidX.ViewPager2.Widget;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// One dot per page of a ViewPager2, written from its callers: the dot of the current page is
    /// drawn in the fill colour and the others in the page colour, with the given radius and a
    /// fixed spacing between dots, centred in the view where asked.
    /// </summary>
    public class CirclePager2Indicator : View
    {
        private readonly Paint pagePaint = new Paint(PaintFlags.AntiAlias);
        private readonly Paint fillPaint = new Paint(PaintFlags.AntiAlias);
        private ViewPager2 viewPager;
        /// <summary>
        /// Kept so the callback can be unregistered from the old pager when SetViewPager is called
        /// again.
        /// </summary>
        private PageCallback pageCallback;
        private float radius;
        private bool centered;
        private int currentPage;

        public CirclePager2Indicator(Context context) : base(context)
        {
        }

        public CirclePager2Indicator(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        /// <summary>Distance between the centres of two neighbouring dots.</summary>
        public int FixedSpacing { get; set; }

        public void SetPageColor(Color color)
        {
            pagePaint.Color = color;
            Invalidate();
        }

        public void SetFillColor(Color color)
        {
            fillPaint.Color = color;
            Invalidate();
        }

        public void SetRadius(float radius)
        {
            this.radius = radius;
            Invalidate();
        }

        public void SetCentered(bool centered)
        {
            this.centered = centered;
            Invalidate();
        }

        public void SetViewPager(ViewPager2 viewPager)
        {
            if (this.viewPager != null && pageCallback != null)
            {
                this.viewPager.UnregisterOnPageChangeCallback(pageCallback);
            }
            this.viewPager = viewPager;
            pageCallback = new PageCallback(this);
            viewPager.RegisterOnPageChangeCallback(pageCallback);
            // Starts from the pager's current page instead of page 0.
            currentPage = viewPager.CurrentItem;
            Invalidate();
        }

        protected override void OnDraw(Canvas canvas)
        {
            base.OnDraw(canvas);
            int count = viewPager?.Adapter?.ItemCount ?? 0;
            if (count == 0)
            {
                return;
            }

            // A FixedSpacing of zero or less falls back to three radii, so a radius of 8 puts the
            // centres 24 apart.
            float spacing = FixedSpacing > 0 ? FixedSpacing : radius * 3;
            // When not centred, the first dot's centre sits one radius from the left edge, so the
            // dot touches that edge.
            float left = radius;
            if (centered)
            {
                // With Width 200, 5 dots and spacing 24, this gives (200 - 96) / 2 = 52, so the
                // centres run from 52 to 148, symmetric about 100.
                left = (Width - (count - 1) * spacing) / 2f;
            }
            // The dots sit on the vertical middle of the view.
            float cy = Height / 2f;
            for (int i = 0; i < count; i++)
            {
                canvas.DrawCircle(left + i * spacing, cy, radius, i == currentPage ? fillPaint : pagePaint);
            }
        }

        private class PageCallback : ViewPager2.OnPageChangeCallback
        {
            private readonly CirclePager2Indicator indicator;

            public PageCallback(CirclePager2Indicator indicator)
            {
                this.indicator = indicator;
            }

            public override void OnPageSelected(int position)
            {
                indicator.currentPage = position;
                indicator.Invalidate();
            }
        }
    }
}
