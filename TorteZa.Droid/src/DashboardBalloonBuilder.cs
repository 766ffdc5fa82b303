/*
 * Supplies a preconfigured Balloon tooltip builder for dashboard hints. The tooltip sizes to its
 * content, centers its text in the app's regular font, takes its text and background colors from
 * resources, fades in, and is dismissed by any touch inside or outside it. The caller still sets
 * the text and anchor and shows it. The lifecycle owner is passed so the library can tie the
 * balloon to that lifecycle.
 */
using Android.Content;
using AndroidX.Lifecycle;
using Com.Skydoves.Balloon;

namespace TorteZa.Droid
{
    public static class DashboardBalloonBuilder
    {
        // Creacion del globo informativo.
        public static Balloon.Builder Create(Context context, ILifecycleOwner lifecycle)
        {
            // int.MinValue is the library's wrap-content size, so width and height follow the
            // text. Left and right padding differ from top and bottom padding, and the margins
            // keep the balloon off the screen edges.
            return new Balloon.Builder(context)
                .SetArrowSize(10)
                .SetArrowPositionRules(ArrowPositionRules.AlignAnchor)
                .SetWidth(int.MinValue)
                .SetHeight(int.MinValue)
                .SetTextSizeResource(Resource.Dimension.fontLargePlus)
                .SetTextGravity((int)Android.Views.GravityFlags.Center)
                .SetTextTypeface(Typefaces.Get(context, "fonts/Talvotix-Regular"))
                .SetPaddingLeftResource(Resource.Dimension.midMarginPlus)
                .SetPaddingRightResource(Resource.Dimension.midMarginPlus)
                .SetPaddingTopResource(Resource.Dimension.smallMargin)
                .SetPaddingBottomResource(Resource.Dimension.smallMargin)
                .SetMarginLeftResource(Resource.Dimension.defaultMargin)
                .SetMarginRightResource(Resource.Dimension.defaultMargin)
                .SetCornerRadius(4f)
                .SetElevation(2)
                .SetArrowElevation(2)
                .SetTextColorResource(Resource.Color.iberia_black)
                .SetBackgroundColorResource(Resource.Color.iberia_white)
                .SetBalloonAnimation(BalloonAnimation.Fade)
                .SetDismissWhenTouchOutside(true)
                .SetDismissWhenClicked(true)
                .SetLifecycleOwner(lifecycle);
        }
    }
}
