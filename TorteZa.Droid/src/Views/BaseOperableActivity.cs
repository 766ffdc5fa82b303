/*
 * A drawer activity base that opens an operations menu dialog from the ivOpenOperar image. Once
 * the layout is set, the image is looked up; its click is subscribed on resume and removed on
 * pause. A click builds a MenuOperationViewModel from the links plus the view model's Operar,
 * VerMasOperativas and MensajesSinLeer values. Each dialog callback dismisses the dialog and then
 * runs its action: a chosen link goes to OperartionItemClicked, "more options" runs
 * GoToOperationsViewCommand, and the side menu option opens the drawer.
 */
using System;
using System.Collections.Generic;
using Android.OS;
using AndroidX.AppCompat.App;
using TorteZa.Core;
using TorteZa.Core.Models;
using TorteZa.Core.ViewModels;
using TorteZa.Droid.ViewModels;
using MvvmCross;
using MvvmCross.WeakSubscription;
using AndroidX.Fragment.App;
using Android.Views;
using AndroidX.AppCompat.Widget;
using Android.Widget;

namespace TorteZa.Droid.Views;

public abstract class BaseOperableActivity<TViewModel> : BaseDrawerActivity<TViewModel>
    where TViewModel : MvvmCross.ViewModels.MvxViewModel, IBaseOperativesViewModel
{
    protected ImageView ivOpenOperar;
    protected MenuOperarDialogFragment dialog;

    public override void SetContentView(int layoutResId)
    {
        base.SetContentView(layoutResId);
        // Looked up here because the image exists only after the layout is inflated. It is null
        // when the layout lacks it.
        ivOpenOperar = FindViewById<ImageView>(Resource.Id.ivOpenOperar);
    }

    protected virtual List<Enlace> GetOperarMenuItems()
    {
        return ViewModel.Operations;
    }

    protected void TvOperations_Click(object? sender, EventArgs e)
    {
        if (dialog == null || !dialog.IsAdded)
        {
            var enlaces = GetOperarMenuItems();
            OpenOperarMenu(enlaces);
        }
    }

    protected void OpenOperarMenu(List<Enlace> enlaces)
    {
        var viewModel = new MenuOperationViewModel(enlaces, ViewModel.Operar, ViewModel.VerMasOperativas, ViewModel.MensajesSinLeer);

        // Each call replaces the field with a new dialog, so the callbacks below act on the latest
        // one.
        dialog = new MenuOperarDialogFragment(this, viewModel);

        dialog.OnEnlaceSelected = enlace =>
        {
            dialog.Dismiss();

            OperartionItemClicked(enlace);
        };

        dialog.OnMoreOptionsClicked = () =>
        {
            dialog.Dismiss();

            ViewModel.GoToOperationsViewCommand.Execute();
        };

        dialog.OnAbrirMenuLateralClicked = () =>
        {
            dialog.Dismiss();
            OpenDrawer();
        };

        // The tag lets the fragment manager find this dialog by name.
        dialog.Show(SupportFragmentManager, MenuOperarDialogFragment.Tag);
    }

    /// <summary>
    /// Virtual so that subclasses can handle a chosen link without going through the view model
    /// command.
    /// </summary>
    public virtual void OperartionItemClicked(Enlace enlace)
    {
        ViewModel.OperartionItemClickedCommand.Execute(enlace);
    }

    private void AddDialogFragmentOnlyOnce(AndroidX.Fragment.App.FragmentManager fragmentManager, AndroidX.Fragment.App.Fragment fragment, string tag)
    {
        fragmentManager.ExecutePendingTransactions(); // Make sure there are no transactions pending.

        if (fragmentManager.FindFragmentByTag(tag) == null)
        {
            var fragmentTransaction = fragmentManager.BeginTransaction();
            fragmentTransaction.Add(fragment, tag);
            fragmentTransaction.Commit();
        }
    }

    protected override void OnResume()
    {
        base.OnResume();

        if (ivOpenOperar != null)
            ivOpenOperar.Click += TvOperations_Click;
    }

    protected override void OnPause()
    {

        // Removing the handler on pause pairs with adding it on resume, so each resume leaves
        // exactly one handler attached.
        if (ivOpenOperar != null)
            ivOpenOperar.Click -= TvOperations_Click;

        base.OnPause();
    }

}
