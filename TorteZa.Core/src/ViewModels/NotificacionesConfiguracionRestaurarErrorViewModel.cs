/*
 * Shows the error screen that follows a notification configuration restore. Initialize picks a
 * localized message from the wizard input and exposes it through MensajeError for binding.
 * VolverAInicioCommand then sends the user back to the root view.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Notificaciones;
using System;
using System.Threading.Tasks;
using TorteZa.Core.Presenters;
using MvvmCross.Commands;


namespace TorteZa.Core.ViewModels;

public class NotificacionesConfiguracionRestaurarErrorViewModel : BaseWizardViewModel<NotificacionesConfiguracionRestaurarErrorViewModelArgs>
{
    private IMvxAsyncCommand _volverAInicioCommand;
    private string _mensajeError = String.Empty;

    public NotificacionesConfiguracionRestaurarErrorViewModel()
    {
    }

    public override async Task Initialize()
    {
        await base.Initialize();
        try
        {
            IsBusy = true;

            Title = GetLocalizedText("Title");

            // There are three cases. Activation with empty error text shows the registration
            // message, activation with error text shows the device message, and anything else
            // shows the deregistration message, including a null InputParameter.
            if (InputParameter != null && InputParameter.EsActivacion && string.IsNullOrEmpty(InputParameter.Error))
            {
                MensajeError = GetLocalizedText("ErrorRegistro");
            }
            else if (InputParameter != null && InputParameter.EsActivacion && !string.IsNullOrEmpty(InputParameter.Error))
            {
                MensajeError = GetLocalizedText("ErrorDispositivo");
            }
            else
            {
                MensajeError = GetLocalizedText("ErrorDesregistro");
            }
        }
        catch (Exception e)
        {
            await HandleTalvotixError(e, true, "Client Operation");
        }
        finally
        {
            // This runs even if localization throws, so IsBusy is always cleared when Initialize
            // finishes.
            IsBusy = false;
        }
    }

    public string MensajeError
    {
        get { return _mensajeError; }
        set { SetProperty(ref _mensajeError, value); }
    }

    public IMvxAsyncCommand VolverAInicioCommand
    {
        get
        {
            // The command is built on first access and reused, so every binding gets the same
            // instance.
            return _volverAInicioCommand
                   ?? (_volverAInicioCommand = new MvxAsyncCommand(async () =>
                   {
                       await ExecuteVolverAInicioCommand();
                   }));
        }
    }

    private async Task ExecuteVolverAInicioCommand()
    {
        try
        {
            // This asks the presenter to reset to the root view instead of closing only this page.
            // Failures go to HandleTalvotixError with false, unlike the true passed during
            // Initialize.
            await _navigationService.ChangePresentation(new RootViewPresentationHint(false));
        }
        catch (Exception e)
        {
            await HandleTalvotixError(e, false, "Client Operation");
        }
    }
}
