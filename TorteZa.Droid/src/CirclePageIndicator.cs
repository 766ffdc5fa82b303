using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Views;
using AndroidX.Core.Content.Resources;
using AndroidX.ViewPager.Widget;

namespace TorteZa.Droid
{
    /// <summary>
    /// One dot per page of a ViewPager, written from its callers: the dot of the current page is
    /// filled, the others drawn in the page colour (the default indicator colours and radius of
    /// the resources), centred, with a fixed spacing between dots where one is set.
    /// </summary>
    public class CirclePageIndicator : View
    {
        private readonly Paint pagePaint = new Paint(PaintFlags.AntiAlias);
        private readonly Paint fillPaint = new Paint(PaintFlags.AntiAlias);
        private readonly float radius;
        private ViewPager viewPager;
        private int currentPage;

        public CirclePageIndicator(Context context) : this(context, null)
        {
        }

        public CirclePageIndicator(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            pagePaint.Color = new Color(ResourcesCompat.GetColor(context.Resources, Resource.Color.default_circle_indicator_page_color, null));
            fillPaint.Color = new Color(ResourcesCompat.GetColor(context.Resources, Resource.Color.default_circle_indicator_fill_color, null));
            radius = context.Resources.GetDimension(Resource.Dimension.default_circle_indicator_radius);
        }

        /// <summary>Distance between the centres of two neighbouring dots.</summary>
        public int FixedSpacing { get; set; }

        public void SetViewPager(ViewPager viewPager)
        {
            if (this.viewPager != null)
            {
                this.viewPager.PageSelected -= ViewPager_PageSelected;
            }
            this.viewPager = viewPager;
            viewPager.PageSelected += ViewPager_PageSelected;
            currentPage = viewPager.CurrentItem;
            Invalidate();
        }

        private void ViewPager_PageSelected(object sender, ViewPager.PageSelectedEventArgs e)
        {
            currentPage = e.Position;
            Invalidate();
        }

        protected override void OnDraw(Canvas canvas)
        {
            base.OnDraw(canvas);
            int count = viewPager?.Adapter?.Count ?? 0;
            if (count == 0)
            {
                return;
            }

            float spacing = FixedSpacing > 0 ? FixedSpacing : radius * 3;
            float left = (Width - (count - 1) * spacing) / 2f;
            float cy = Height / 2f;
            for (int i = 0; i < count; i++)
            {
                canvas.DrawCircle(left + i * spacing, cy, radius, i == currentPage ? fillPaint : pagePaint);
            }
        }
    }
}
