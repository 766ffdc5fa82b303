/*
 * Signing step that carries out the account modification on the server in two phases. Initialize
 * calls InicializarOperacion, which sends the account's data to
 * IniciarOperacionModificacionBeneficiario. On an error response it navigates to the error screen;
 * otherwise it builds a FirmaIdentidadViewModel from the returned signing URL and message and
 * wires this class's sign and resend-SMS commands into it. Signing yields an
 * OperacionFirmaFinalizar that goes to FinalizarOperacionModificacionBeneficiario, which leads to
 * the confirmation screen with the receipt reference or to the error screen. A
 * FirmaIdentidadException instead hands a finalize callback to the signature control's own error
 * handling.
 */
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Models;
using TorteZa.Core.Models.Jaltatix;
using TorteZa.Core.Presenters;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Perfilado;
using Microsoft.Extensions.Logging;

namespace TorteZa.Core.ViewModels;

/// <summary>
/// Unlike the other steps' argument classes, this one does not derive from BaseViewModelArgs; it
/// only carries the account to modify.
/// </summary>
public class AgendaCuentasDesmarcarConfianzaFirmaViewModelArgs
{
    public CuentaAgenda Cuenta { get; set; }
}
 
public class AgendaCuentasDesmarcarConfianzaFirmaViewModel : BaseReturnableWizardViewModel<AgendaCuentasDesmarcarConfianzaFirmaViewModelArgs>
{
    #region Attributes
    /// <summary>
    /// Stays null until InicializarOperacion gets a start response without an error, and the sign
    /// command cannot execute while it is null.
    /// </summary>
    private FirmaIdentidadViewModel _firma;
    #endregion

    #region Constructor

    public AgendaCuentasDesmarcarConfianzaFirmaViewModel()
    {
    }
     
    protected override bool IsNonReturnableCheckpoint => false;
    public override bool UsarAspaParaCancelar => true; 
    #endregion

    #region Initialize
    public override async Task Initialize()
    {
        await base.Initialize();
        try
        {
            IsBusy = true;
            Title = GetLocalizedText("Title");
            // Runs inside Initialize, so a server failure here goes to HandleTalvotixError with
            // its second argument set.
            await InicializarOperacion();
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
    #endregion

    #region Properties
    public FirmaIdentidadViewModel Firma { get => _firma; set => SetProperty(ref _firma, value); }

    #endregion

    #region Commands

    #region Firmar
    private IMvxAsyncCommand _firmarCommand;
    public IMvxAsyncCommand FirmarCommand
    {
        get
        {
            _firmarCommand = _firmarCommand ?? new MvxAsyncCommand(async () => await ExecuteFirmarCommand(), CanExecuteFirmarCommand);
            return _firmarCommand;
        }
    }
    private async Task ExecuteFirmarCommand()
    {
        try
        {
            IsBusy = true;
            // A null result ends the command without calling the server or navigating; only the
            // busy flag is cleared.
            var operacionFirmaFinalizar = await Firma.Firmar();
            if (operacionFirmaFinalizar != null)
            {
                await OnFinalizarFirmarOk(operacionFirmaFinalizar);
            }
        }
        catch (FirmaIdentidadException fex)
        {
            // A signing failure is logged at debug level and is not passed to HandleTalvotixError.
            // Instead the control receives the screen title and a callback that finalizes the
            // operation with the OperacionFirmaFinalizar carried by the exception.
            _log.LogDebug($"Error firmando {fex.Message}");
            var agendaTransfManager = Mvx.IoCProvider.Resolve<IAgendaTransferenciasManager>();             
            await Firma.OnFinalizarFirmarError(async () =>
            {
                await agendaTransfManager.FinalizarOperacionModificacionBeneficiario(fex.OperacionFirmaFinalizar.ToServiceRequest());
            },
            Title);
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex);
        }
        finally
        {
            IsBusy = false;
        }
    }
    private bool CanExecuteFirmarCommand()
    {
        // Returns false before Firma exists; after that it defers to the control's own check.
        return Firma != null && Firma.CanExecuteFirmar();
    }

    public async Task InicializarOperacion()
    {
        // Copies the account's bank, country, address and identifier fields one to one and fixes
        // the beneficiary type to Cuenta.
        var request =
        new IniciarOperacionModificacionBeneficiarioRequest()
        {
            BIC = InputParameter.Cuenta.Bic,
            Alias = InputParameter.Cuenta.Alias,
            CuentaDestino = InputParameter.Cuenta.NumeroCuenta,
            IBAN = InputParameter.Cuenta.IBAN,
            CodigoPais = InputParameter.Cuenta.CodigoPais,
            Destinatario = InputParameter.Cuenta.NombreBeneficiario,
            Domicilio = InputParameter.Cuenta.Domicilio,
            EsIban = InputParameter.Cuenta.EsIban,
            EsIbanSepa = InputParameter.Cuenta.EsIbanSepa,
            Pais = InputParameter.Cuenta.Pais,
            Poblacion = InputParameter?.Cuenta.Poblacion,
            Id = InputParameter?.Cuenta.Id ?? 0,
            TipoBeneficiario = TipoBeneficiario.Cuenta
        };
        var responseIniciarModificacion =
                  await Mvx.IoCProvider.Resolve<IAgendaTransferenciasManager>().IniciarOperacionModificacionBeneficiario(request);
        // After navigating to the error screen the method returns; the signature control is only
        // built from a successful response.
        if (responseIniciarModificacion.Error)
        {
            //Se llama al vm de error
            await _navigationService.Navigate<AgendaCuentasDesmarcarConfianzaErrorViewModel>();
            return;
        }
         
        // Error is always false here, because error responses returned above; only the message and
        // the signing URL come from the server.
        var operacionFirmaIniciar = new OperacionFirmaIniciar()
        {
            Error = responseIniciarModificacion.Error,
            Mensaje = responseIniciarModificacion.Mensaje,
            UrlFirma = responseIniciarModificacion.UrlFirma,
        };

        // Setting Firma raises a property change for bound views. The commands are assigned before
        // InicializarFirma is awaited, so the control's buttons call back into this view model's
        // handlers.
        Firma = TorteZa.Core.ViewModels.FirmaIdentidadViewModel.GetInstance(operacionFirmaIniciar
                        , GetLocalizedText("Continuar"), GetLocalizedText("Firma"));
        Firma.FirmarCommand = FirmarCommand;
        Firma.ReenviarSMSCommand = ReenviarSMSCommand;
        await Firma.InicializarFirma();
    }

    public async Task OnFinalizarFirmarOk(OperacionFirmaFinalizar operacionFirmaFinalizar)
    {
        try
        {
            // Builds the request with ToServiceRequest, the same call the error callback in
            // ExecuteFirmarCommand uses.
            var response =
                await Mvx.IoCProvider.Resolve<IAgendaTransferenciasManager>().FinalizarOperacionModificacionBeneficiario(operacionFirmaFinalizar.ToServiceRequest());
            if (!response.Error)
            {
                // The server's receipt reference is forwarded so that the confirmation screen can
                // request the PDF with it.
                var agendaCuentasDesmarcarConfianzaConfirmacionVMA = new AgendaCuentasDesmarcarConfianzaConfirmacionViewModelArgs() { Cuenta = InputParameter?.Cuenta
                                                , CodigoReferenciaJustificante = response.CodigoReferenciaJustificante };
                await _navigationService.Navigate<AgendaCuentasDesmarcarConfianzaConfirmacionViewModel, AgendaCuentasDesmarcarConfianzaConfirmacionViewModelArgs>(agendaCuentasDesmarcarConfianzaConfirmacionVMA);
            }
            else
            {
                // An error flag in the response, rather than an exception, leads to the error
                // screen.
                await _navigationService.Navigate<AgendaCuentasDesmarcarConfianzaErrorViewModel>();
            }
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex);
        }
    }
    #endregion

    #region VisualizarClaveFirmaCommand

    private IMvxCommand visualizarClaveFirmaCommand;
    public IMvxCommand VisualizarClaveFirmaCommand
    {
        get
        {
            visualizarClaveFirmaCommand = visualizarClaveFirmaCommand ?? new MvxCommand(ExecuteVisualizarClaveFirmaCommand);
            return visualizarClaveFirmaCommand;
        }
    }

    private void ExecuteVisualizarClaveFirmaCommand()
    {
        // Toggles visibility of the signature key; the SMS toggle below works the same way on its
        // own flag.
        ClaveFirmaVisible = !ClaveFirmaVisible;
    }

    #endregion

    #region VisualizarClaveSMSCommand

    private IMvxCommand visualizarClaveSMSCommand;
    public IMvxCommand VisualizarClaveSMSCommand
    {
        get
        {
            visualizarClaveSMSCommand = visualizarClaveSMSCommand ?? new MvxCommand(ExecuteVisualizarClaveSMSCommand);
            return visualizarClaveSMSCommand;
        }
    }

    private void ExecuteVisualizarClaveSMSCommand()
    {
        ClaveSMSVisible = !ClaveSMSVisible;
    }

    #endregion

    #region ClaveFirmaVisible
    private bool claveFirmaVisible;

    public bool ClaveFirmaVisible
    {
        get => claveFirmaVisible; set => SetProperty(ref claveFirmaVisible, value);
    }
    #endregion

    #region ClaveSMSVisible 

    private bool claveSMSVisible;
    public bool ClaveSMSVisible
    {
        get => claveSMSVisible; set => SetProperty(ref claveSMSVisible, value);
    }
    #endregion

    #region Reenviar SMS Command

    private IMvxAsyncCommand _reenviarSMSCommand;
    public IMvxAsyncCommand ReenviarSMSCommand
    {
        get
        {
            _reenviarSMSCommand = _reenviarSMSCommand ?? new MvxAsyncCommand(async () => await ExecuteReenviarSMSCommand(), CanExecuteReenviarSMSCommand);
            return _reenviarSMSCommand;
        }
    }
    private async Task ExecuteReenviarSMSCommand()
    {
        try
        {
            IsBusy = true;
            await Task.Delay(100);
            // Resending is delegated to the signature control, and IsBusy stays set across the
            // short delay and the resend.
            await Firma.ReenviarSMS();
        }
        catch (Exception ex)
        {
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
    #endregion
}
