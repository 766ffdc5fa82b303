/*
 * A toolbar activity base with a determinate progress bar for step flows. InitializeProgressBar
 * finds the bar and sets its maximum to 100. It has to run before SetProgressbarStep, which uses
 * the bar without a null check, makes it visible, and sets the value either directly or through an
 * animation.
 */
using System;
using System.Linq;
using Android.Animation;
using MvvmCross;
using TorteZa.Core.ViewModels;
using AndroidX.AppCompat.Widget;
using Android.Views.Animations;
using Android.Transitions;
using Android.Widget;

namespace TorteZa.Droid.Views;

public abstract class BaseProgressToolbarActivity<TViewModel> : BaseToolbarActivity<TViewModel>
    where TViewModel : IBaseViewModel
{
    protected ProgressBar progressBar;

    ObjectAnimator ProgressAnimation;

    public new TViewModel ViewModel
    {
        get => base.ViewModel;
        set => base.ViewModel = value;
    }

    public virtual void InitializeProgressBar()
    {
        progressBar = FindViewById<ProgressBar>(Resource.Id.progress_bar);

        if (progressBar != null)
            progressBar.Max = 100;
    }

    public void SetProgressbarStep(int progress, bool animated)
    {
        progressBar.Visibility = Android.Views.ViewStates.Visible;

        var validProgress = CalculateProgress(progress, 0, progressBar.Max);

        if (animated)
        {
            RunProgressAnimation(validProgress);
        }
        else
        {
            progressBar.Progress = validProgress;

        }
    }

    private int CalculateProgress(int step, int min, int max)
    {
        // Out-of-range values become 0 instead of being clamped; for example, 150 with a max of
        // 100 gives 0.
        return (step >= min && step <= max) ? step : 0;
    }

    private void RunProgressAnimation(int progress)
    {
        ProgressAnimation = ObjectAnimator.OfInt(progressBar, "Progress", 0, progress);
        // Duration is 12 ms per unit: a target of 50 animates over 600 ms. Each call starts again
        // from 0, not from the current value.
        ProgressAnimation.SetDuration(progress * 12);
        ProgressAnimation.SetInterpolator(new LinearInterpolator());
        // Sets the exact target once the animation ends.
        ProgressAnimation.AnimationEnd += (sender, e) => progressBar.Progress = progress;
        ProgressAnimation.Start();
    }
}
