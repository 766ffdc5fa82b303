/*
 * Runs a CVV lookup for one card that the user must confirm with an identity signature. Initialize
 * starts the operation from the card number and the user's full name, builds a
 * FirmaIdentidadViewModel from the response and hands it this view model's signing and SMS-resend
 * commands. When the user signs, the payload from Firma.Firmar is sent to FinalizarConsultarCvv. A
 * Firmada result opens the card data screen with expiry date, CVV and operation id. Signing errors
 * go back to Firma with a callback that closes the operation. Cancelling asks the user first, then
 * tries to close the operation as manually cancelled before closing the wizard.
 */
using TorteZa.Core.JaltatixManagers.Tarjetas;
using TorteZa.Core.Services;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using System;
using System.Threading.Tasks;
using TorteZa.Core.JaltatixManagers;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas;
using TorteZa.Core.Models.Jaltatix;
using Microsoft.Extensions.Logging;
using TorteZa.Core.Presenters;
using FirmaConstants = TorteZa.Core.Models.Jaltatix.Firma.FirmaConstants;

namespace TorteZa.Core.ViewModels;

public class ConsultarDatosFirmaViewModel : BaseReturnableWizardViewModel<ConsultarDatosFirmaViewModelArgs>
{
    /// <summary>
    /// Injected manager used to start the lookup, to finish it after signing and to finish it on
    /// cancel.
    /// </summary>
    private readonly ITarjetasOperatoriaManager _tarjetasOperatoriaManager;

    #region Propiedades

    private string _processOrigin;
    private FirmaIdentidadViewModel _firma;
    private IMvxAsyncCommand _firmarCommand;
    private IMvxCommand visualizarClaveFirmaCommand;
    private IMvxCommand visualizarClaveSMSCommand;
    private bool claveFirmaVisible;
    private bool claveSMSVisible;
    private IMvxAsyncCommand _reenviarSMSCommand;

    #endregion

    public override bool UsarAspaParaCancelar => true;

    protected override bool IsNonReturnableCheckpoint => true;

    #region Ctrs

    public ConsultarDatosFirmaViewModel(ITarjetasOperatoriaManager tarjetasOperatoriaManager)
    {
        _tarjetasOperatoriaManager = tarjetasOperatoriaManager;
    }

    #endregion

    /// <summary>
    /// Any failure while starting the operation is handed to HandleTalvotixError with true, the
    /// same flag used elsewhere for failures during initialization.
    /// </summary>
    public override async Task Initialize()
    {
        await base.Initialize();

        try
        {
            IsBusy = true;
            Title = GetLocalizedText("Title");
            // If InicializarOperacion navigates to the error screen, it returns normally, so no
            // exception is raised and IsBusy is still cleared in finally.
            await InicializarOperacion();
        }
        catch (Exception e)
        {
            await HandleTalvotixError(e, true);
        }
        finally
        {
            IsBusy = false;
        }
    }
    
    #region FirmarCommand

    public FirmaIdentidadViewModel Firma
    {
        get => _firma;
        set => SetProperty(ref _firma, value);
    }

    /// <summary>
    /// Created once and cached, so Firma receives the same instance. Its CanExecute depends on
    /// Firma, so it stays disabled until InicializarOperacion has built Firma.
    /// </summary>
    public IMvxAsyncCommand FirmarCommand => _firmarCommand ??= new MvxAsyncCommand(
        async () =>
        {
            await ExecuteFirmarCommand();
        },
        CanExecuteFirmarCommand);

    private async Task ExecuteFirmarCommand()
    {
        try
        {
            IsBusy = true;

            // A null result finishes nothing and navigates nowhere; only IsBusy is reset.
            var operacionFirmaFinalizar = await Firma.Firmar();
            if (operacionFirmaFinalizar != null)
            {
                await OnFinalizarFirmarOk(operacionFirmaFinalizar);
            }
        }
        catch (FirmaIdentidadException fex)
        {
            _log.LogDebug("Error firmando " + fex.Message);
            var _tarjetaOperatoriaManager = Mvx.IoCProvider.Resolve<ITarjetasOperatoriaManager>();
            // The callback finishes the operation on the server using the payload carried by the
            // exception. Firma decides when to run it and receives Title.
            await Firma.OnFinalizarFirmarError(async () =>
            {
                await _tarjetaOperatoriaManager.FinalizarConsultarCvv(fex.OperacionFirmaFinalizar.ToServiceRequest());
            }, Title);
        }
        catch (Exception ex)
        {
            // Any other failure goes to HandleTalvotixError without the initialization flag.
            await HandleTalvotixError(ex);
        }
        finally
        {
            IsBusy = false;
        }
    }

    private bool CanExecuteFirmarCommand()
    {
        // False while Firma is null, and otherwise whatever Firma reports.
        return Firma != null && Firma.CanExecuteFirmar();
    }

    public async Task InicializarOperacion()
    {
        // Requires InputParameter.Tarjeta and App.Usuario to be set before Initialize runs.
        var operacionConsultaCvvIniciar = new IniciarOperacionConsultarCvvTarjetaRequest()
        {
            NumeroTarjeta = InputParameter.Tarjeta.Numero,
            NombreCreador = App.Usuario.NombreCompleto
        };

        var operacionIniciarFirma = await _tarjetasOperatoriaManager.IniciarConsultarCvv(operacionConsultaCvvIniciar);

        // On error this navigates to the error screen and returns, so no Firma is built from the
        // failed response.
        if (operacionIniciarFirma.Error)
        {
            await _navigationService.Navigate<ConsultarDatosErrorViewModel>();
            return;
        }

        // Error is always false here, because the error case returned above.
        var operacionFirma = new OperacionFirmaIniciar
        {
            Error = operacionIniciarFirma.Error,
            IdOperacion = operacionIniciarFirma.IdOperacion,
            Mensaje = operacionIniciarFirma.Mensaje,
            UrlFirma = operacionIniciarFirma.UrlFirma
        };
        
        Firma = FirmaIdentidadViewModel.GetInstance(operacionFirma, GetLocalizedText("Confirmar"), GetLocalizedText("ClaveFirma"));
        // Both commands are attached before InicializarFirma, so the signature view model already
        // has them when it starts.
        Firma.FirmarCommand = FirmarCommand;
        Firma.ReenviarSMSCommand = ReenviarSMSCommand;

        await Firma.InicializarFirma();
    }

    public async Task OnFinalizarFirmarOk(OperacionFirmaFinalizar operacionFirmaFinalizar)
    {
        var firmaOk =
            await _tarjetasOperatoriaManager.FinalizarConsultarCvv(operacionFirmaFinalizar.ToServiceRequest());

        // Only Firmada reveals data. Any other EstadoFirma goes to the error screen.
        if (firmaOk.EstadoFirma == EstadoFirmaTarjeta.Firmada)
        {
            // The expiry date comes from the card passed in as input. The CVV comes from the
            // finishing response.
            await NavegarConResultado(InputParameter.Tarjeta.InformacionGeneral.FechaCaducidad, firmaOk.CVV,operacionFirmaFinalizar.OperacionId);
        }
        else
        {
            await _navigationService.Navigate<ConsultarDatosErrorViewModel>();
        }
    }

    #endregion

    #region Mostrar/ocultar

    public IMvxCommand VisualizarClaveFirmaCommand =>
        visualizarClaveFirmaCommand ?? (visualizarClaveFirmaCommand = new MvxCommand(ExecuteVisualizarClaveFirmaCommand));

    private void ExecuteVisualizarClaveFirmaCommand()
    {
        ClaveFirmaVisible = !ClaveFirmaVisible;
    }

    public IMvxCommand VisualizarClaveSMSCommand =>
        visualizarClaveSMSCommand ?? (visualizarClaveSMSCommand = new MvxCommand(ExecuteVisualizarClaveSMSCommand));

    private void ExecuteVisualizarClaveSMSCommand()
    {
        ClaveSMSVisible = !ClaveSMSVisible;
    }

    public bool ClaveFirmaVisible
    {
        get => claveFirmaVisible;
        set => SetProperty(ref claveFirmaVisible, value);
    }

    public bool ClaveSMSVisible
    {
        get => claveSMSVisible;
        set => SetProperty(ref claveSMSVisible, value);
    }

    #endregion

    #region ReenviarSMSCommand

    /// <summary>
    /// CanExecuteReenviarSMSCommand always returns true, so resending is never disabled by this
    /// view model.
    /// </summary>
    public IMvxAsyncCommand ReenviarSMSCommand => _reenviarSMSCommand ??= new MvxAsyncCommand(
        async () =>
        {
            await ExecuteReenviarSMSCommand();
        },
        CanExecuteReenviarSMSCommand);

    private async Task ExecuteReenviarSMSCommand()
    {
        try
        {
            IsBusy = true;

            await Task.Delay(100);
            await Firma.ReenviarSMS();
        }
        catch (Exception ex)
        {
            // Failures from Firma.ReenviarSMS are reported without the initialization flag, and
            // IsBusy is cleared either way.
            await HandleTalvotixError(ex);
        }
        finally
        {
            IsBusy = false;
        }
    }

    private bool CanExecuteReenviarSMSCommand()
    {
        return true;
    }

    #endregion

    #region NavegarConResultado

    public async Task NavegarConResultado(DateTime? fecha, string cvv, string operacionId)
    {
        // Tarjeta uses a null-conditional read, while expiry date, CVV and operation id come from
        // the caller.
        var args = new ConsultarDatosDatosTarjetaViewModelArgs()
        {
            Tarjeta = InputParameter?.Tarjeta,
            FechaCaducidad = fecha,
            CVV = cvv,
            IdOperacion = operacionId
        };
        await _navigationService.Navigate<ConsultarDatosDatosTarjetaViewModel, ConsultarDatosDatosTarjetaViewModelArgs>(args);
        
    }

    #endregion

    #region Cancelar confirmación

    public override async Task<bool> OnCancelRequested()
    {
        // If the user answers no, the method returns false and nothing is sent to the server.
        var exitRequested = await RequestCancelConfirmationFromUser(
            GetLocalizedSharedText("WizardCancelMessage"),
            GetLocalizedSharedText("WizardCancelTitle"),
            GetLocalizedSharedText("WizardCancelYes"),
            GetLocalizedSharedText("WizardCancelNo"));

        if (!exitRequested)
        {
            return false;
        }

        // Best-effort: notificar al backend la cancelación para no dejar la operación colgada
        // del lado servidor. Si falla, igualmente se cierra el wizard.
        if (!string.IsNullOrWhiteSpace(Firma?.IdOperacion))
        {
            try
            {
                var operacionFirmaFinalizar = new OperacionFirmaFinalizar
                {
                    ErrorCode = FirmaConstants.ErrorFirmaCanceladaManualmente,
                    OperacionId = Firma.IdOperacion
                };
                await _tarjetasOperatoriaManager.FinalizarConsultarCvv(operacionFirmaFinalizar.ToServiceRequest());
            }
            catch
            {
                // Swallow: no queremos bloquear la salida.
            }
        }

        // The outcome of closing the wizard is returned as the cancel result.
        return await _navigationService.ChangePresentation(new CloseWizardPresentationHint(false));
    }

    #endregion
}
