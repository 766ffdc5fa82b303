using System.Collections.Generic;
using TorteZa.Core.Models;
using TorteZa.Droid.ViewModels;

namespace TorteZa.Droid.Views;

public abstract partial class BaseMenuOperarFragment<TViewModel>
{
    /// <summary>
    /// Opens the operate menu over the screen, as BaseOperableActivity does: each tap closes the
    /// menu and then runs the view model's command, and the side menu opens in the host activity. The
    /// menu is added only once.
    /// </summary>
    protected void OpenOperarMenu(List<Enlace> enlaces)
    {
        var viewModel = new MenuOperationViewModel(enlaces, ViewModel.Operar, ViewModel.VerMasOperativas, ViewModel.MensajesSinLeer);

        dialog = new MenuOperarDialogFragment(Activity, viewModel);

        dialog.OnEnlaceSelected = enlace =>
        {
            dialog.Dismiss();

            ViewModel.OperartionItemClickedCommand.Execute(enlace);
        };

        dialog.OnMoreOptionsClicked = () =>
        {
            dialog.Dismiss();

            ViewModel.GoToOperationsViewCommand.Execute();
        };

        dialog.OnAbrirMenuLateralClicked = () =>
        {
            dialog.Dismiss();

            (Activity as MainView)?.OpenDrawer();
        };

        AddDialogFragmentOnlyOnce(ChildFragmentManager, dialog, MenuOperarDialogFragment.Tag);
    }
}
