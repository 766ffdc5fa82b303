/*
 * Defines an argument-less screen that the signing step opens when finalizing the signature fails
 * with a backend exception coded 50X. It is marked as a non-returnable checkpoint with
 * UsarAspaParaCancelar enabled. On initialization it sets a localized title. It offers two exits:
 * going to the user's contracts list or returning to the root view.
 */
using System;
using System.Threading.Tasks;
using TorteZa.Core.Presenters;
using MvvmCross;
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels;

/// <summary>
/// Has no members, because the timeout screen needs no input data.
/// </summary>
public class ContratarPrestamoFirmaTimeoutViewModelArgs : BaseViewModelArgs
{
}

public class ContratarPrestamoFirmaTimeoutViewModel : BaseReturnableWizardViewModel<ContratarPrestamoFirmaTimeoutViewModelArgs>
{
    public ContratarPrestamoFirmaTimeoutViewModel()
    {

    }
    public override bool UsarAspaParaCancelar => true;
    protected override bool IsNonReturnableCheckpoint => true;

    private IMvxAsyncCommand _irAContratosCommand;
    public IMvxAsyncCommand IrAContratosCommand
    {
        get { return _irAContratosCommand ?? (_irAContratosCommand = new MvxAsyncCommand(async () => await ExecuteIrAContratosCommand(), () => CanExecuteIrAContratosCommand())); }
    }

    private IMvxAsyncCommand _CerrarCommand;
    public IMvxAsyncCommand CerrarCommand
    {
        get { return _CerrarCommand ?? (_CerrarCommand = new MvxAsyncCommand(async () => await ExecuteCerrarCommand(), () => CanExecuteCerrarCommand())); }
    }

    public override async Task Initialize()
    {
        await base.Initialize();
        try
        {
            IsBusy = true;
            // The title comes from the localized text keyed by the property name. A failure here
            // is handled with navigateBack true.
            Title = GetLocalizedText(nameof(Title));
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex, navigateBack: true, "Client Operation", "");
        }
        finally
        {
            IsBusy = false;
        }
    }

    /// <summary>
    /// Uses RootViewPresentationHint, so the app returns to its root view instead of only closing
    /// the wizard as the confirmation screen does.
    /// </summary>
    private async Task ExecuteCerrarCommand()
    {
        try
        {
            await _navigationService.ChangePresentation(new RootViewPresentationHint(false));
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex, navigateBack: false, "Client Operation", "");
        }
    }

    private bool CanExecuteCerrarCommand()
    {
        return true;
    }

    /// <summary>
    /// Navigates to ContratosUsuarioViewModel without arguments. Errors are handled without
    /// navigating back.
    /// </summary>
    private async Task ExecuteIrAContratosCommand()
    {
        try
        {
            await _navigationService.Navigate<ContratosUsuarioViewModel>();
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex, navigateBack: false, "Client Operation", "");
        }
    }

    private bool CanExecuteIrAContratosCommand()
    {
        return true;
    }

}
