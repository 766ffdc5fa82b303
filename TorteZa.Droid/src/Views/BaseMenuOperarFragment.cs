/*
 * A partial fragment base for screens that offer an operations menu, built on the typed fragment
 * base. A click opens the menu with the links from GetOperarMenuItems. The dialog field tracks the
 * open dialog, and CloseOperarMenu dismisses it. Attaching stores the host as the main view
 * handler when it implements that interface, and detaching clears it. Two helpers switch the
 * window's keyboard mode.
 */
using System;
using System.Collections.Generic;
using Android.OS;
using Android.Views;
using AndroidX.AppCompat.App;
using AndroidX.AppCompat.Widget;
using TorteZa.Core;
using TorteZa.Core.Models;
using TorteZa.Core.ViewModels;
using MvvmCross;
using MvvmCross.Base;
using MvvmCross.Commands;
using MvvmCross.WeakSubscription;

namespace TorteZa.Droid.Views;

public abstract partial class BaseMenuOperarFragment<TViewModel> : BaseFragment<TViewModel>
    where TViewModel : IBaseOperativesViewModel
{
    protected MenuOperarDialogFragment dialog;

    public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
    {
        var view = base.OnCreateView(inflater, container, savedInstanceState);

        return view;
    }

    /// <summary>
    /// Subclasses override this to show a link list other than the view model's Operations.
    /// </summary>
    protected virtual List<Enlace> GetOperarMenuItems()
    {
        return ViewModel.Operations;
    }

    protected void TvOperations_Click(object? sender, EventArgs e)
    {
        // Skips opening while a dialog is still added, so repeated taps show only one menu.
        if (dialog == null || !dialog.IsAdded)
        {
            var enlaces = GetOperarMenuItems();
            OpenOperarMenu(enlaces);
        }
    }

    protected void CloseOperarMenu()
    {
        if (dialog != null && dialog.IsVisible)
        {
            dialog.Dismiss();
        }
    }

    private void AddDialogFragmentOnlyOnce(AndroidX.Fragment.App.FragmentManager fragmentManager, AndroidX.Fragment.App.Fragment fragment, string tag)
    {
        fragmentManager.ExecutePendingTransactions(); // Make sure there are no transactions pending.

        // Flushing pending transactions first lets FindFragmentByTag see fragments from earlier
        // commits, so a fragment with this tag is added at most once.
        if (fragmentManager.FindFragmentByTag(tag) == null)
        {
            var fragmentTransaction = fragmentManager.BeginTransaction();
            fragmentTransaction.Add(fragment, tag);
            fragmentTransaction.Commit();
        }
    }

    public override void OnDestroyView()
    {
        base.OnDestroyView();
    }

    public override void OnPause()
    {
        base.OnPause();
    }

    public override void OnAttach(Android.Content.Context context)
    {
        base.OnAttach(context);
        if (context is IMainViewFragmentHandler)
        {
            mMainViewFragmentHandler = (IMainViewFragmentHandler)context;
        }
    }

    public override void OnDetach()
    {
        base.OnDetach();
        // Cleared so the fragment holds no detached activity. Until the next attach,
        // SetTitleFromViewModel does nothing.
        mMainViewFragmentHandler = null;
    }

    protected void SetSoftInputModeAdjustPan()
    {
        // AdjustPan moves the window so the focused field stays visible instead of resizing the
        // layout. SetSoftInputModeDefault sets the mode back to Unspecified.
        Activity?.Window?.SetSoftInputMode(SoftInput.AdjustPan);
    }

    protected void SetSoftInputModeDefault()
    {
        Activity?.Window?.SetSoftInputMode(SoftInput.Unspecified);
    }
}
