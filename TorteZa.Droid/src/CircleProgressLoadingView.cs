/*
 * Hosts a Lottie loading animation inflated from a layout resource, restarting it from the
 * beginning at a tenth of normal speed each time a visibility change reports Visible and clearing
 * it on any other state.
 */
using System;
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using Com.Airbnb.Lottie;


namespace TorteZa.Droid
{
    public class CircleProgressLoadingView : RelativeLayout
    {
        LottieAnimationView ivLoaderIsBusy;
        RelativeLayout parentContainer;

        public CircleProgressLoadingView(Context context) : base(context)
        {
            Initialize();
        }

        public CircleProgressLoadingView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Initialize();
        }

        public CircleProgressLoadingView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
            Initialize();
        }

        private void Initialize()
        {
            // Passing this as the root attaches the inflated content to this layout, so the
            // returned view is this control and the lookups below search its new children.
            var view = Inflate(Context, Resource.Layout.control_loadingview, this);
            ivLoaderIsBusy = view.FindViewById<LottieAnimationView>(Resource.Id.lavLoaderIsBusy);
            parentContainer = view.FindViewById<RelativeLayout>(Resource.Id.parentContainer);
        }

        protected override void OnVisibilityChanged(View changedView, ViewStates visibility)
        {
            base.OnVisibilityChanged(changedView, visibility);

            // Android also calls this when an ancestor's visibility changes, and changedView is
            // not checked, so hiding or showing a parent restarts or clears the animation too.
            if (visibility == ViewStates.Visible)
            {
                // Resetting progress first makes every showing start from frame zero rather than
                // resuming where the last run stopped.
                ivLoaderIsBusy.Progress = 0;
                ivLoaderIsBusy.Speed = 0.1f;
                ivLoaderIsBusy.PlayAnimation();
            }
            else
            {
                ivLoaderIsBusy.ClearAnimation();
            }
        }
    }
}
