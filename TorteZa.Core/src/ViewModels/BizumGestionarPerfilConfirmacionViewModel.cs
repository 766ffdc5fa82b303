/*
 * Shows the confirmation screen that ends the profile-management flow, with the alias and IBAN of
 * the account passed as CuentaOrigen. Back navigation runs the go-home command, so both close the
 * wizard through CloseWizardPresentationHint.
 */
using System;
using System.Threading.Tasks;
using TorteZa.Core.Presenters;
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels;

public class BizumGestionarPerfilConfirmacionViewModel : BaseReturnableWizardViewModel<BizumGestionarPerfilConfirmacionViewModelArgs>
{
    private string _AliasCuentaAsociada;
    private string _IbanCuentaAsociada;
    private IMvxAsyncCommand _irAInicioCommand;

    protected override bool IsNonReturnableCheckpoint => true;
    public override bool UsarAspaParaCancelar => true;
 
    public BizumGestionarPerfilConfirmacionViewModel()
    { 
    }
    
    public async override Task Initialize()
    {
        await base.Initialize();
        try
        {
            IsBusy = true;

            Title = GetLocalizedText(nameof(Title));

            // The null-conditional chain leaves both values null, without throwing, when the
            // arguments or the account are missing.
            AliasCuentaAsociada = InputParameter?.CuentaOrigen?.Alias;
            IbanCuentaAsociada = InputParameter?.CuentaOrigen?.Iban;
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex, navigateBack: true, nombreOperacion: "Client Operation");
        }
        finally { IsBusy = false; }
    }

    public string AliasCuentaAsociada
    {
        get => _AliasCuentaAsociada;
        set => SetProperty(ref _AliasCuentaAsociada, value);
    }
    public string IbanCuentaAsociada
    {
        get => _IbanCuentaAsociada;
        set => SetProperty(ref _IbanCuentaAsociada, value);
    }
    
    public IMvxAsyncCommand IrAInicioCommand => _irAInicioCommand ??= new MvxAsyncCommand(
        async () => { await ExecuteIrAInicioCommand(); },
        () => CanExecuteIrAInicioCommand());

    private async Task ExecuteIrAInicioCommand()
    {
        try
        {
            await _navigationService.ChangePresentation(new CloseWizardPresentationHint());
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex, nombreOperacion: "Client Operation");
        }
    }

    private bool CanExecuteIrAInicioCommand() => true;

    /// <summary>
    /// Overridden so that going back has the same effect as the go-home button.
    /// </summary>
    public override Task OnBackNavigation()
    {
        return IrAInicioCommand.ExecuteAsync();
    }
}
