/*
 * Shows the error screen of the current-account opening. On start it only loads its localized
 * title, and it offers three navigation commands. Cerrar and IrAInicio both send a
 * RootViewPresentationHint to the navigation service, while VolverAIntentar sends a
 * CloseWizardPresentationHint. Each command catches failures and passes them to
 * HandleTalvotixError.
 */
using MvvmCross.Commands;
using System;
using System.Threading.Tasks;
using TorteZa.Core.Presenters;

namespace TorteZa.Core.ViewModels;

/// <summary>
/// Declares no members; the screen takes no input beyond what BaseViewModelArgs carries.
/// </summary>
public class ContratacionCuentaCorrienteErrorViewModelArgs : BaseViewModelArgs
{
}

public class ContratacionCuentaCorrienteErrorViewModel : BaseReturnableWizardViewModel<ContratacionCuentaCorrienteErrorViewModelArgs>
{
    protected override bool IsNonReturnableCheckpoint => true;

    public ContratacionCuentaCorrienteErrorViewModel()
    {
    }

    public override async Task Initialize()
    {
        await base.Initialize();
        try
        {
            IsBusy = true;

            Title = GetLocalizedText($"{nameof(Title)}");
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex, true);
        }
        finally
        {
            IsBusy = false;
        }
    }


    IMvxAsyncCommand? _cerrarCommand;

    /// <summary>
    /// Built without a CanExecute predicate, so it is always enabled, as are the other two
    /// commands, whose predicates return true.
    /// </summary>
    public IMvxAsyncCommand CerrarCommand => _cerrarCommand ??= new MvxAsyncCommand(async () => await ExecuteCerrarCommand());
    async Task ExecuteCerrarCommand()
    {
        try
        {

            await _navigationService.ChangePresentation(new RootViewPresentationHint());

        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex);
        }
    }

    IMvxAsyncCommand? _volverAIntentarCommand;

    public IMvxAsyncCommand VolverAIntentarCommand => _volverAIntentarCommand ??= new MvxAsyncCommand(async () => await ExecuteVolverAIntentarCommand(), () => CanExecuteVolverAIntentarCommand());
    async Task ExecuteVolverAIntentarCommand()
    {
        try
        {

            // Differs from the other two commands only in the presentation hint it sends.
            await _navigationService.ChangePresentation(new CloseWizardPresentationHint());

        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex);
        }
    }
    bool CanExecuteVolverAIntentarCommand() => true;


    IMvxAsyncCommand? _irAInicioCommand;

    public IMvxAsyncCommand IrAInicioCommand => _irAInicioCommand ??= new MvxAsyncCommand(async () => await ExecuteIrAInicioCommand(), () => CanExecuteIrAInicioCommand());
    async Task ExecuteIrAInicioCommand()
    {
        try
        {
            await _navigationService.ChangePresentation(new RootViewPresentationHint());
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex);
        }
    }
    bool CanExecuteIrAInicioCommand() => true;
}
