using System;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Util;
using Android.Views.Animations;
using AndroidX.RecyclerView.Widget;
using Color = Android.Graphics.Color;
using TorteZa.Droid.Views;
using AndroidX.Core.Content.Resources;

namespace TorteZa.Droid.CustomViews
{
    /// <summary>
    /// Item decoration that draws one dot per adapter item along the bottom of the list, and fills
    /// the dot of the page that the snap helper reports as current.
    /// </summary>
    public class RecyclerViewCirclePagerIndicator : RecyclerView.ItemDecoration
    {
        private int mIndicatorHeight = (int)(DP * 8);
        private float mIndicatorStrokeWidth = DP * 2;
        private float mIndicatorItemLength = DP * 8;
        private float mIndicatorItemPadding = DP;
        private AccelerateDecelerateInterpolator mInterpolator = new AccelerateDecelerateInterpolator();
        private Paint mPaint = new Paint();
        private Context _context;
        private StartSnapHelper _snap;
        /// <summary>
        /// Static, so every instance shares it, and each constructor overwrites it with its own
        /// context's screen density. The field initializers above run before the constructor body
        /// and read it while it may still be zero; the constructor sets those fields again.
        /// </summary>
        private static float DP;

        private float mRadius;
        private Paint mPaintPageFill;
        private Paint mPaintStroke;
        private Paint mPaintFill;

        public RecyclerViewCirclePagerIndicator(Context context, StartSnapHelper startSnapHelper) : this(context, startSnapHelper, null) { }

        public RecyclerViewCirclePagerIndicator(Context context, StartSnapHelper startSnapHelper, IAttributeSet attrs) : this(context, startSnapHelper, attrs, Resource.Attribute.vpiCirclePageIndicatorStyle) { }

        public RecyclerViewCirclePagerIndicator(Context context, StartSnapHelper startSnapHelper, IAttributeSet attrs, int defStyle)
        {
            _context = context;
            _snap = startSnapHelper;
            // Must be set before anything else scales by DP. The instance fields above were
            // computed before this point, so they are computed again here.
            DP = _context.Resources.DisplayMetrics.Density;
            mIndicatorHeight = (int)(DP * 8);
            mIndicatorStrokeWidth = DP * 2;
            mIndicatorItemLength = DP * 8;
            mIndicatorItemPadding = DP;

            var defaultPageColor = ResourcesCompat.GetColor(_context.Resources, Resource.Color.default_circle_indicator_page_color, null);
            float defaultLineWidth = _context.Resources.GetDimension(Resource.Dimension.default_circle_indicator_radius);

            var defaultFillColor = ResourcesCompat.GetColor(_context.Resources, Resource.Color.default_circle_indicator_fill_color, null);
            var defaultStrokeColor = ResourcesCompat.GetColor(_context.Resources, Resource.Color.default_circle_indicator_stroke_color, null);
            float defaultStrokeWidth = _context.Resources.GetDimension(Resource.Dimension.default_circle_indicator_stroke_width);

            // The theme style supplies the radius, the colours and the stroke width. The values
            // from resources are only fallbacks for when that style leaves an attribute unset.
            var typedArray = context.ObtainStyledAttributes(attrs, Resource.Styleable.CirclePageIndicator, defStyle, Resource.Style.Widget_CirclePageIndicator);
            mRadius = typedArray.GetDimension(Resource.Styleable.CirclePageIndicator_vpiCirclePageIndicatorRadius, defaultLineWidth);

            mPaintPageFill = new Paint(PaintFlags.AntiAlias);
            mPaintPageFill.SetStyle(Paint.Style.Fill);
            mPaintPageFill.Color = typedArray.GetColor(Resource.Styleable.CirclePageIndicator_vpiCirclePageIndicatorPageColor, defaultPageColor);

            mPaintStroke = new Paint(PaintFlags.AntiAlias);
            mPaintStroke.SetStyle(Paint.Style.Stroke);
            mPaintStroke.Color = typedArray.GetColor(Resource.Styleable.CirclePageIndicator_vpiCirclePageIndicatorStrokeColor, defaultStrokeColor);
            mPaintStroke.StrokeWidth = typedArray.GetDimension(Resource.Styleable.CirclePageIndicator_vpiCirclePageIndicatorStrokeWidth, defaultStrokeWidth);

            mPaintFill = new Paint(PaintFlags.AntiAlias);
            mPaintFill.SetStyle(Paint.Style.Fill);
            mPaintFill.Color = typedArray.GetColor(Resource.Styleable.CirclePageIndicator_vpiCirclePageIndicatorFillColor, defaultFillColor);
        }

        /// <summary>
        /// This sets up the cap, width and style of the shared paint. Until it is called, mPaint
        /// keeps the defaults of a new Paint.
        /// </summary>
        public void CirclePagerIndicatorDecoration()
        {
            mPaint.StrokeCap = Paint.Cap.Round;
            mPaint.StrokeWidth = mIndicatorStrokeWidth;
            mPaint.SetStyle(Paint.Style.Stroke);
            mPaint.AntiAlias = true;
        }

        public override void OnDrawOver(Canvas c, RecyclerView parent, RecyclerView.State state)
        {
            base.OnDrawOver(c, parent, state);

            int itemCount = parent.GetAdapter().ItemCount;

            // center horizontally, calculate width and subtract half from center  
            float totalLength = mIndicatorItemLength * itemCount;
            // Gaps only sit between dots, so n items have n - 1 gaps, and an empty list gives zero
            // rather than a negative width. Example: 5 items at 8dp with 1dp gaps is 40 + 4 =
            // 44dp.
            float paddingBetweenItems = Java.Lang.Math.Max(0, itemCount - 1) * mIndicatorItemPadding;
            float indicatorTotalWidth = totalLength + paddingBetweenItems;
            // A list narrower than the indicator gives a negative start, and the dots then
            // overflow both edges evenly.
            float indicatorStartX = (parent.Width - indicatorTotalWidth) / 2F;

            // center vertically in the allotted space  
            float indicatorPosY = parent.Height - mIndicatorHeight / 2F;

            // The cast requires a LinearLayoutManager or a subclass of it.
            var layoutManager = (LinearLayoutManager)parent.GetLayoutManager();
            var lastItemPosition = layoutManager.ItemCount - 1;
            var lastVisibleItemPosition = layoutManager.FindLastCompletelyVisibleItemPosition();
            DrawInactiveIndicators(c, indicatorStartX, indicatorPosY, itemCount);

            // find active page (which should be highlighted)  
            int highlightPosition = _snap.GetSnapPosition(parent);
            // No snap target means no dot is highlighted, but the inactive dots are already drawn.
            if (highlightPosition == -1) return;

            // find offset of active page (if the user is scrolling)  
            var activeChild = layoutManager.FindViewByPosition(highlightPosition);

            if (activeChild != null)
            {
                var left = activeChild.Left;                
                var width = activeChild.Width;
                // Progress is the fraction of the active child scrolled past the left edge. A
                // child at -150 with width 300 gives 0.5 before easing.
                var progress = mInterpolator.GetInterpolation(left * -1 / (float)width);
                DrawHighlights(c, indicatorStartX, indicatorPosY, highlightPosition, progress, itemCount, lastVisibleItemPosition, lastItemPosition);
            }
            else // draw nothing, as this can happen when the user has scrolled off the end of the list  
            {
                mPaint.Color = Color.Transparent;
                c.DrawCircle(indicatorStartX, indicatorPosY, mRadius, mPaint);
            }
        }

        /// <summary>
        /// The loop runs over every item, so each dot is drawn as inactive.
        /// </summary>
        private void DrawInactiveIndicators(Canvas c, float indicatorStartX, float indicatorPosY, int itemCount)
        {
            mPaint.Color = Color.Gray;

            // width of item indicator including padding  
            float itemWidth = mIndicatorItemLength + mIndicatorItemPadding;

            var start = indicatorStartX;
            float radius = mRadius;

            if (mPaintStroke.StrokeWidth > 0)
            {
                // Pulls the inner radius in by half the stroke, so the stroke stays inside
                // mRadius. A 4px radius with a 2px stroke gives 3px.
                radius -= mPaintStroke.StrokeWidth /2.0f;
            }

            for (int i = 0; i < itemCount; i++)
            {
                if (itemWidth == 0.0f) continue;

                // draw the line for every item  
                if (mPaintPageFill.Alpha > 0)
                {
                    c.DrawCircle(start, indicatorPosY, radius, mPaintStroke);
                }

                if (radius != mRadius)
                {
                    c.DrawCircle(start, indicatorPosY, mRadius, mPaint);
                }

                c.DrawCircle(start, indicatorPosY, radius, mPaint);

                // set up start position for next item  
                start += itemWidth;
            }
        }

        private void DrawHighlights(Canvas c, float indicatorStartX, float indicatorPosY,
            int highlightPosition, float progress, int itemCount, int lastVisible, int lastChild)
        {
            float itemWidth = mIndicatorItemLength + mIndicatorItemPadding;

            float start;
            // Below 0.5 progress, the highlight snaps to the current dot with no offset.
            if (Math.Round(progress) == 0)
            {
                start = indicatorStartX + (itemWidth * highlightPosition);
                c.DrawCircle(start, indicatorPosY, mRadius, mPaintFill);
                return;
            }
            start = indicatorStartX + (itemWidth * highlightPosition);
            // calculate partial highlight  
            float partialLength = mIndicatorItemLength * progress;

            // draw the cut off highlight  
            if(highlightPosition < itemCount - 1)
            {
                // Below the second-to-last item the highlight always moves. At second-to-last, it
                // moves only if some item is fully visible.
                if ((highlightPosition == itemCount - 2 && lastVisible != -1) || highlightPosition != itemCount - 2)
                {
                    c.DrawCircle(start + partialLength, indicatorPosY, mRadius, mPaintFill);
                    return;
                }
            }
            // At second-to-last with nothing fully visible, the highlight is shifted one slot on
            // toward the last dot.
            if (highlightPosition == itemCount - 2 && lastVisible == -1)
            {
                start += itemWidth;
                c.DrawCircle(start + partialLength, indicatorPosY, mRadius, mPaintFill);
            }
        }

        /// <summary>
        /// Overrides the base method, so RecyclerView calls it when it asks for item offsets.
        /// </summary>
        public override void GetItemOffsets(Rect outRect, Android.Views.View view, RecyclerView parent, RecyclerView.State state)
        {
            base.GetItemOffsets(outRect, view, parent, state);
            outRect.Bottom = mIndicatorHeight;
        }
    }
}
