/*
 * Runs the signing step of the current-account opening. Initialize records step 2 in analytics and
 * starts the operation on the server with the id from the previous step. On success it builds a
 * FirmaIdentidadViewModel from the returned signing URL and hands it this class's sign and
 * resend-SMS commands. Signing asks Firma for the finalize data, then OnFinalizarFirmarOk
 * finalizes with the server and goes to the confirmation screen when the state is ACEPTADO, or to
 * the error screen otherwise. A FirmaIdentidadException instead lets Firma run an error flow that
 * finalizes the operation with the failure details.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas.AltaCuenta;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Models.Jaltatix;
using TorteZa.Core.Services.AdobeAnalyticsService;
using MvvmCross.Commands;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas;

namespace TorteZa.Core.ViewModels;

/// <summary>
/// Input from the details step: IdOperacion is the simulation's operation id, and the other fields
/// are copied into the confirmation screen's arguments. Flat is not declared here, so it comes from
/// BaseViewModelArgs.
/// </summary>
public class ContratacionCuentaCorrienteFirmaViewModelArgs : BaseViewModelArgs
{
    public Guid IdOperacion { get; set; }
    public string Titular { get; set; }
    public string DNI { get; set; }
    public string FechaContratacion { get; set; }
}

public class ContratacionCuentaCorrienteFirmaViewModel : BaseReturnableWizardViewModel<ContratacionCuentaCorrienteFirmaViewModelArgs>
{
    /// <summary>
    /// Response of the start call, set by InicializarOperacion; both finalize paths read its
    /// IdOperacion for the request, so signing depends on that call having completed.
    /// </summary>
    IniciarOperacionResponse _responseIniciar;
    protected readonly IAltaCuentasManager _altaCuentasManager;
    protected override bool IsNonReturnableCheckpoint => true;
    public override bool UsarAspaParaCancelar => true;
    public ContratacionCuentaCorrienteFirmaViewModel()
    {
        _altaCuentasManager = Mvx.IoCProvider!.Resolve<IAltaCuentasManager>();
    }


    public override async Task Initialize()
    {

        await base.Initialize();
        try
        {
            IsBusy = true;
            Title = GetLocalizedText($"{nameof(Title)}");
            // The step 2 event is recorded before the start call, so it is sent even if starting
            // the operation fails.
            RegistrarFirmaContratacionCuentaCorrienteFlat();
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

    #region Firma


    /// <summary>
    /// Null until InicializarOperacion succeeds; CanExecuteFirmarCommand returns false while it is
    /// null.
    /// </summary>
    private FirmaIdentidadViewModel _firma;
    public FirmaIdentidadViewModel Firma
    {
        get { return _firma; }
        set { SetProperty(ref _firma, value); }
    }

    IMvxAsyncCommand? _firmarCommand;
    public IMvxAsyncCommand FirmarCommand => _firmarCommand ??= new MvxAsyncCommand(async () => await ExecuteFirmarCommand(), () => CanExecuteFirmarCommand());
    async Task ExecuteFirmarCommand()
    {
        try
        {
            IsBusy = true;

            // Loading text shown during signing; the finally block clears it.
            CargandoStr = GetLocalizedSharedText("ProcesandoSolicitud");

            // A null result leaves nothing to finalize, and the command ends without navigating.
            var operacionFirmaFinalizar = await Firma.Firmar();

            if (operacionFirmaFinalizar != null)
                await OnFinalizarFirmarOk(operacionFirmaFinalizar);

        }
        catch (FirmaIdentidadException fex)
        {
            // Builds the same finalize request as the success path, taking the data carried by the
            // exception.
            var request = new FinalizarOperacionRequest()
            {
                ErrorCode = fex.OperacionFirmaFinalizar.ErrorCode,
                ErrorText = fex.OperacionFirmaFinalizar.ErrorText,
                OperacionId = _responseIniciar.IdOperacion.ToString(),
                SegundoFactor = fex.OperacionFirmaFinalizar.SegundoFactor,
                Token = fex.OperacionFirmaFinalizar.FirmaToken
            };

            // The callback that finalizes on the server is handed to Firma, which decides when to
            // run it; the screen title is passed with it.
            await Firma.OnFinalizarFirmarError(async () =>
            {
                await _altaCuentasManager.FinalizarFirmaAlta(request);
            }, Title);
            // Analytics are recorded only after Firma's error flow has returned.
            RegistrarErrorContratacionCuentaCorrienteFlat(fex);
            return;
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex, false);
            return;
        }
        finally
        {
            IsBusy = false;
            CargandoStr = string.Empty;

        }

    }
    /// <summary>
    /// Delegates to Firma, so the sign control stays disabled until a Firma instance exists and
    /// reports that it can sign.
    /// </summary>
    bool CanExecuteFirmarCommand() => Firma != null ? Firma.CanExecuteFirmar() : false;
    #endregion

    public async Task InicializarOperacion()
    {
        IniciarAltaCuentaRequest request = new IniciarAltaCuentaRequest() { IdOperacion = this.InputParameter.IdOperacion };
        _responseIniciar = await _altaCuentasManager.IniciarOperacionAltaCuenta(request);

        // On an error response the failure is tracked, the error screen is shown and Firma is
        // never created.
        if (_responseIniciar.Error)
        {
            RegistrarErrorContratacionCuentaCorrienteFlat(_responseIniciar.Mensaje);
            await _navigationService.Navigate<ContratacionCuentaCorrienteErrorViewModel>();
            return;
        }

        // Only the error flag, message and signing URL from the start response are carried into
        // the signing component.
        OperacionFirmaIniciar operacionFirmaIniciar = new OperacionFirmaIniciar()
        {
            Error = _responseIniciar.Error,
            Mensaje = _responseIniciar.Mensaje,
            UrlFirma = _responseIniciar.UrlFirma
        };

        Firma = FirmaIdentidadViewModel.GetInstance(operacionFirmaIniciar, GetLocalizedText("Continuar"), GetLocalizedText("Firma"));
        // Firma gets this view model's commands, so its controls run ExecuteFirmarCommand and
        // ExecuteReenviarSMSCommand here.
        Firma.FirmarCommand = FirmarCommand;
        Firma.ReenviarSMSCommand = ReenviarSMSCommand;

        await Firma.InicializarFirma();
    }

    public async Task OnFinalizarFirmarOk(OperacionFirmaFinalizar operacionFirmaFinalizar)
    {

        try
        {
            // Uses the document busy flag; IsBusy, set by ExecuteFirmarCommand, stays on until
            // this awaited method returns.
            IsBusyDocumento = true;
            CargandoStr = GetLocalizedText("Procesando");

            // The operation id sent to the server comes from the start response, not from the
            // input arguments.
            var request = new FinalizarOperacionRequest()
            {
                ErrorCode = operacionFirmaFinalizar.ErrorCode,
                ErrorText = operacionFirmaFinalizar.ErrorText,
                OperacionId = _responseIniciar.IdOperacion.ToString(),
                SegundoFactor = operacionFirmaFinalizar.SegundoFactor,
                Token = operacionFirmaFinalizar.FirmaToken
            };

            FinalizarAltaCuentaResponse finalizarResult = await _altaCuentasManager.FinalizarFirmaAlta(request);

            // Only the ACEPTADO state leads to confirmation; any other state is logged with the
            // server message and shows the error screen.
            if (finalizarResult.EstadoFirma == EstadoFirma.ACEPTADO)
            {
                // The account number comes from the finalize response; the other fields are copied
                // from this step's input.
                await _navigationService.Navigate<ContratacionCuentaCorrienteConfirmacionViewModel, ContratacionCuentaCorrienteConfirmacionViewModelArgs>(new ContratacionCuentaCorrienteConfirmacionViewModelArgs()
                {
                    IdOperacion = InputParameter.IdOperacion,
                    Titular = InputParameter?.Titular,
                    DNI= InputParameter?.DNI,
                    FechaContratacion = InputParameter?.FechaContratacion,
                    NumeroCuenta = finalizarResult.CuentaContratacionCcc,
                    Flat = InputParameter?.Flat
                });
            }
            else
            {
                RegistrarErrorContratacionCuentaCorrienteFlat(finalizarResult.Mensaje);
                await _navigationService.Navigate<ContratacionCuentaCorrienteErrorViewModel>();

            }
        }
        catch (Exception ex)
        {
            // Exceptions are handled inside this method, so the catch blocks of
            // ExecuteFirmarCommand never see them.
            await HandleTalvotixError(ex);
        }
        finally
        {
            IsBusyDocumento = false;
        }
    }



    #region Visualizar clave

    IMvxCommand? visualizarClaveFirmaCommand;
    public IMvxCommand VisualizarClaveFirmaCommand => visualizarClaveFirmaCommand ??= new MvxCommand(() => ExecuteVisualizarClaveFirmaCommand());
    /// <summary>
    /// Each command flips its visibility flag, so one control both shows and hides the key.
    /// </summary>
    void ExecuteVisualizarClaveFirmaCommand() => ClaveFirmaVisible = !ClaveFirmaVisible;

    IMvxCommand? visualizarClaveSMSCommand;
    public IMvxCommand VisualizarClaveSMSCommand => visualizarClaveSMSCommand ??= new MvxCommand(() => ExecuteVisualizarClaveSMSCommand());
    void ExecuteVisualizarClaveSMSCommand() => ClaveSMSVisible = !ClaveSMSVisible;

    bool claveFirmaVisible;
    public bool ClaveFirmaVisible
    {
        get { return claveFirmaVisible; }
        set { SetProperty(ref claveFirmaVisible, value); }
    }

    bool claveSMSVisible;
    public bool ClaveSMSVisible
    {
        get { return claveSMSVisible; }
        set { SetProperty(ref claveSMSVisible, value); }
    }


    #endregion

    IMvxAsyncCommand? reenviarSMSCommand;
    public IMvxAsyncCommand ReenviarSMSCommand => reenviarSMSCommand ??= new MvxAsyncCommand(async () => await ExecuteReenviarSMSCommand());
    async Task ExecuteReenviarSMSCommand()
    {
        try
        {
            IsBusy = true;

            // Waits 100 ms before asking Firma to resend the SMS.
            await Task.Delay(100);
            await Firma.ReenviarSMS();
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex, false);
        }
        finally
        {
            IsBusy = false;
        }
    }

    /// <summary>
    /// Returns null; this screen sends its analytics through the explicit TrackState calls below.
    /// </summary>
    public override Dictionary<string, string>? GenerarDataLayer()
    {
        return null;
    }

    /// <summary>
    /// Tracks subsection "2 firma", step "2", status en curso and event 2 keyed on the transaction
    /// id.
    /// </summary>
    private void RegistrarFirmaContratacionCuentaCorrienteFlat()
    {
        TrackState(new DataLayerBuilder()
            .WithSubsections("cuentas", "contratacion cuenta corriente", "2 firma", "", "", "")
            .WithProductName(InputParameter?.Flat?.ProductName)
            .WithProductType("cuentas")
            .WithProductArea("particulares")
            .WithProductCode(InputParameter?.Flat?.ProductCode)
            .WithTransactionID(InputParameter?.Flat?.TransactionId)
                            .WithProcessStep("2")
              .WithProcessType("contratacion")
            .WithProcessName(InputParameter?.Flat?.ProcessName)
            .WithProcessStatus(Constants.Datalayer.VALUE_PROCESSSTATUS_ENCURSO)
            .WithProcessTerm("en solitario")
            .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
            .WithEvent(2, InputParameter?.Flat?.TransactionId)
            .Build());

    }

    /// <summary>
    /// DataLayerBuilder helpers derive the error type and message from the exception; the type goes
    /// into the page content type and the message into the fourth subsection slot.
    /// </summary>
    private void RegistrarErrorContratacionCuentaCorrienteFlat(FirmaIdentidadException fex)
    {
        TrackState(new DataLayerBuilder()
                            .WithPageContentType($"error:{DataLayerBuilder.GetErrorType(fex)}")

                            .WithSubsections("cuentas", "contratacion cuenta corriente", "error", DataLayerBuilder.GetErrorMessage(fex), "", "")
           .WithProductName(InputParameter?.Flat?.ProductName)
            .WithProductType("cuentas")
            .WithProductArea("particulares")
            .WithProductCode(InputParameter?.Flat?.ProductCode)
            .WithTransactionID(InputParameter?.Flat?.TransactionId)
                      .WithProcessType("contratacion")
            .WithProcessName(InputParameter?.Flat?.ProcessName)
            .WithProcessTerm("en solitario")
            .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
            .Build());

    }
    /// <summary>
    /// Used for start responses flagged as errors and for finalize states other than ACEPTADO; the
    /// server message goes into both the content type and the subsection.
    /// </summary>
    private void RegistrarErrorContratacionCuentaCorrienteFlat(string error)
    {
        TrackState(new DataLayerBuilder()
                            .WithPageContentType($"error:{error}")
                                                .WithSubsections("cuentas", "contratacion cuenta corriente", "error", error, "", "")
                    .WithProductName(InputParameter?.Flat?.ProductName)
            .WithProductType("cuentas")
            .WithProductArea("particulares")
            .WithProductCode(InputParameter?.Flat?.ProductCode)
            .WithTransactionID(InputParameter?.Flat?.TransactionId)
            .WithProcessType("contratacion")
            .WithProcessName(InputParameter?.Flat?.ProcessName)
            .WithProcessTerm("en solitario")
            .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                      .Build());

    }

}
