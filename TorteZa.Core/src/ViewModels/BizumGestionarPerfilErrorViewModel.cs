/*
 * Shows the error screen of the profile flow. It displays the message passed in its arguments, or
 * the localized "Descripcion" text when there is none. Its go-home command returns to the root
 * view through RootViewPresentationHint.
 */
using System;
using System.Threading.Tasks;
using TorteZa.Core.Presenters;
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels;

public class BizumGestionarPerfilErrorViewModel : BaseReturnableWizardViewModel<BizumGestionarPerfilErrorViewModelArgs>
{
    private string _MensajeError;
    
    private IMvxAsyncCommand _irAInicioCommand;

    protected override bool IsNonReturnableCheckpoint => true;
    public override bool UsarAspaParaCancelar => true;

    public BizumGestionarPerfilErrorViewModel()
    {
        
    }

    public async override Task Initialize()
    {
        await base.Initialize();
        try
        {
            IsBusy = true;

            Title = GetLocalizedText(nameof(Title));
            // The fallback applies only when the arguments or the message are null; an empty
            // string is shown as it is.
            MensajeError = InputParameter?.MensajeError ?? GetLocalizedText("Descripcion");
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex, navigateBack: true, nombreOperacion: "Client Operation");
        }
        finally { IsBusy = false; }
    }

 
    public string MensajeError
    {
        get => _MensajeError;
        set => SetProperty(ref _MensajeError, value);
    }
    
    public IMvxAsyncCommand IrAInicioCommand => _irAInicioCommand ??= new MvxAsyncCommand(
        async () => { await ExecuteIrAInicioCommand(); },
        () => CanExecuteIrAInicioCommand());

    private async Task ExecuteIrAInicioCommand()
    {
        try
        {
            // Exceptions from the presentation change go to the generic handler, and the user
            // stays on this screen.
            await _navigationService.ChangePresentation(new RootViewPresentationHint());
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex, nombreOperacion: "Client Operation");
		}
    }

    private bool CanExecuteIrAInicioCommand() => true;
}
