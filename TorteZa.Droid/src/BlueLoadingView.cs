/*
 * A RelativeLayout that inflates progresslayout into itself and ties its Lottie loader to the
 * view's visibility. When the view becomes visible the animation is rewound and played at 1.7x
 * speed; on any other visibility it is paused, leaving it idle while hidden.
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
	public class BlueLoadingView : RelativeLayout
    {
        Com.Airbnb.Lottie.LottieAnimationView ivLoaderIsBusy;
        private RelativeLayout parentContainer;
        
		public BlueLoadingView(Context context) : base(context)
		{
			Initialize();
		}

		public BlueLoadingView(Context context, IAttributeSet attrs) : base(context, attrs)
		{
			Initialize();
		}

		public BlueLoadingView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
		{
			Initialize();
		}

		void Initialize()
		{
			// Using this as the root attaches the layout's views to this view, which is why the
			// lookups that follow can find the loader.
			var innerView = Inflate(Context, Resource.Layout.progresslayout, this);
            
            ivLoaderIsBusy = innerView.FindViewById<Com.Airbnb.Lottie.LottieAnimationView>(Resource.Id.progressBar);

            parentContainer = innerView.FindViewById<RelativeLayout>(Resource.Id.relativeLayout_progress_container);
		}

		protected override void OnVisibilityChanged(View changedView, [GeneratedEnum] ViewStates visibility)
		{
			base.OnVisibilityChanged(changedView, visibility);
			if (visibility == ViewStates.Visible)
			{
				// Rewinding to 0 means every reappearance plays from the beginning rather than
				// resuming mid-animation.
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
