/*
 * Supplies a Balloon popup that inflates a caller-supplied layout resource instead of showing
 * text.
 */
using Android.Content;
using AndroidX.Lifecycle;
using Com.Skydoves.Balloon;

namespace TorteZa.Droid
{
    public static class MenuBallonBuilder
    {
        public static Balloon.Builder Create(Context context, ILifecycleOwner lifecycle, int layout)
        {
            // Arrow size 0 draws no arrow. The popup closes by itself after 3000 ms, and also when
            // the lifecycle owner pauses, when touched, or when shown again while already visible,
            // so a second show call toggles it off.
            return new Balloon.Builder(context)
                .SetLayout(layout)
                .SetArrowSize(0)
                .SetWidth(int.MinValue)
                .SetHeight(int.MinValue)
                .SetMarginLeftResource(Resource.Dimension.defaultMargin)
                .SetMarginRightResource(Resource.Dimension.midMarginPlus)
                .SetCornerRadius(2f)
                .SetElevation(2)
                .SetBackgroundColorResource(Resource.Color.iberia_border)
                .SetBalloonAnimation(BalloonAnimation.Fade)
                .SetDismissWhenTouchOutside(true)
                .SetDismissWhenClicked(true)
                .SetDismissWhenLifecycleOnPause(true)
                .SetAutoDismissDuration(3000)
                .SetDismissWhenShowAgain(true)
                .SetLifecycleOwner(lifecycle);
        }
    }
}
