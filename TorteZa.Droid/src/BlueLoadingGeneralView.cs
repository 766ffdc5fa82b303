/*
 * A RelativeLayout that inflates progresslayout_general into itself and drives the Lottie
 * animation found there from its own visibility. Becoming visible restarts the animation from the
 * start at 1.7x speed, and any other visibility pauses it, so nothing animates while hidden.
 */
using System;

using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using TorteZa.Droid.Services;
using MvvmCross.Plugin.Messenger;
using MvvmCross.WeakSubscription;
using Xamarin.Cjrv.FlexboxLayoutBinding;

namespace TorteZa.Droid
{
	public class BlueLoadingGeneralView : RelativeLayout
    {
        Com.Airbnb.Lottie.LottieAnimationView ivLoaderIsBusy;
        private RelativeLayout parentContainer;
        
		public BlueLoadingGeneralView(Context context) : base(context)
		{
			Initialize();
		}

		public BlueLoadingGeneralView(Context context, IAttributeSet attrs) : base(context, attrs)
		{
			Initialize();
		}

		public BlueLoadingGeneralView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
		{
			Initialize();
		}

		void Initialize()
		{
			// Passing this as the root attaches the inflated views as children, so the
			// FindViewById lookups below search them.
			var innerView = Inflate(Context, Resource.Layout.progresslayout_general, this);
            
            ivLoaderIsBusy = innerView.FindViewById<Com.Airbnb.Lottie.LottieAnimationView>(Resource.Id.progressBar);

            parentContainer = innerView.FindViewById<RelativeLayout>(Resource.Id.relativeLayout_progress_container);
		}

		protected override void OnVisibilityChanged(View changedView, [GeneratedEnum] ViewStates visibility)
		{
			base.OnVisibilityChanged(changedView, visibility);
			if (visibility == ViewStates.Visible)
			{
				// Resetting progress before playing makes each appearance start from the first
				// frame instead of where the last pause stopped.
				ivLoaderIsBusy.Progress = 0;
				ivLoaderIsBusy.Speed = 1.7f;
				ivLoaderIsBusy.PlayAnimation();
			}
			else
			{
				ivLoaderIsBusy.PauseAnimation();
			}
		}
	}
}
