/*
 * A generic fragment base that exposes the MvvmCross view model under its concrete type and adds
 * helpers for the host activity's chrome. Title and visibility calls reach the top toolbar and the
 * bottom navigation layout. When the host is MainView, they also reach its drawer lock. Two
 * methods classify the screen by view model type, as a confirmation or a document. On pause, the
 * soft keyboard is closed after the base pause runs.
 */
using System;
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.Widget;
using Google.Android.Material.BottomNavigation;
using MvvmCross;
using MvvmCross.Binding.BindingContext;
using TorteZa.Core.ViewModels;
using TorteZa.Core;
using TorteZa.Core.Models;

namespace TorteZa.Droid.Views;

public abstract class BaseFragment<TViewModel> : BaseFragment where TViewModel : IBaseViewModel
{
    public override void SetTitleFromViewModel()
    {
        // Nothing happens until both the handler field and the view model are set, so an early
        // call leaves the title unchanged.
        if (mMainViewFragmentHandler != null && ViewModel != null)
        {
            mMainViewFragmentHandler.ChangeToolbarTitleOnFragmentShowed(ViewModel.Title);
        }
    }

    public void ToolbarVisibility(bool mostrarSuperior = true, bool mostrarInferior = true)
    {

        try
        {
            var toolbar = ((Activity)Activity).FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.toolbar_superior);
            var bottomNavigation = ((Activity)Activity).FindViewById<LinearLayout>(Resource.Id.toolbar_navigation);
            if (toolbar != null)
            {
                // Each bar is hidden only when both its argument and the matching view model flag
                // are false. For example, ToolbarVisibility(false) with MostrarToolbarSuperior
                // true still shows the top toolbar.
                if (mostrarSuperior || ViewModel.MostrarToolbarSuperior)
                {
                    toolbar.Visibility = ViewStates.Visible;
                }
                else
                {
                    toolbar.Visibility = ViewStates.Gone;
                }
            }

            if (bottomNavigation != null)
            {
                if (mostrarInferior || ViewModel.MostrarToolbarInferior)
                {
                    bottomNavigation.Visibility = ViewStates.Visible;

                    // The drawer follows the bottom bar: it is unlocked when the bar is shown and
                    // locked when the bar is hidden, but only when the host activity is MainView.
                    if (Activity is MainView)
                        ((MainView)Activity).UnlockDrawerMenu();
                }
                else
                {
                    bottomNavigation.Visibility = ViewStates.Gone;

                    if (Activity is MainView)
                        ((MainView)Activity).LockDrawerMenu();
                }
            }
        }
        catch (Exception e)
        {

        }
    }

    public override bool IsConfirmationView()
    {
        // True when the view model's runtime type matches any of the three listed types.
        return ViewModel is IConfirmationViewModel || ViewModel is ConfirmationViewModel || ViewModel is MisFinanzasConfirmacionOnboardingViewModel;
    }

    public override bool IsDocumentView()
    {
        return ViewModel is IDocumentViewModel;
    }

    public new TViewModel ViewModel
    {
        // Casts the base view model, so a view model of a different type makes this getter throw
        // InvalidCastException.
        get => (TViewModel)base.ViewModel;
        set => base.ViewModel = value;
    }

    public override void OnCreate(Bundle savedInstanceState)
    {
        base.OnCreate(savedInstanceState);
    }

    public override void OnResume()
    {
        base.OnResume();
    }

    public override void OnPause()
    {
        base.OnPause();
        CloseSoftKeyboard();
    }

    public override void OnStop()
    {
        base.OnStop();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
    }
}
