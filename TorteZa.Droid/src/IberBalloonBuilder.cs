/*
 * Supplies a Balloon tooltip builder for longer explanatory text. It is a fixed share of the
 * screen wide, grows in height with its text, and uses left-aligned text in the app's regular
 * font. Its background uses a border color resource. It fades in and is dismissed by any touch.
 */
using Android.Content;
using AndroidX.Lifecycle;
using Com.Skydoves.Balloon;

namespace TorteZa.Droid
{
    public static class IberBalloonBuilder
    {
        public static Balloon.Builder Create(Context context, ILifecycleOwner lifecycle)
        {
            // Unlike the dashboard builder, width is 0.75 of the screen, so 810 px on a display
            // 1080 px wide. One padding resource applies to all four sides, and the corners are
            // tighter at 2.
            return new Balloon.Builder(context)
                .SetArrowSize(10)
                .SetArrowPositionRules(ArrowPositionRules.AlignAnchor)
                .SetWidthRatio(0.75f)
                .SetHeight(int.MinValue)
                .SetTextSizeResource(Resource.Dimension.fontLargePlus)
                .SetTextGravity((int)Android.Views.GravityFlags.Left)
                .SetTextTypeface(Typefaces.Get(context, "fonts/Talvotix-Regular"))
                .SetPaddingResource(Resource.Dimension.midMarginPlus)
                .SetMarginLeftResource(Resource.Dimension.defaultMargin)
                .SetMarginRightResource(Resource.Dimension.defaultMargin)
                .SetCornerRadius(2f)
                .SetElevation(2)
                .SetArrowElevation(2)
                .SetTextColorResource(Resource.Color.iberia_black)
                .SetBackgroundColorResource(Resource.Color.iberia_border)
                .SetBalloonAnimation(BalloonAnimation.Fade)
                .SetDismissWhenTouchOutside(true)
                .SetDismissWhenClicked(true)
                .SetLifecycleOwner(lifecycle);
        }
    }
}
