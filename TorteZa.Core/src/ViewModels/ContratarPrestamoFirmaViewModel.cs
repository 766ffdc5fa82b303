/*
 * Drives the signing step of the loan contracting wizard. Initialize starts the contracting
 * operation for the simulation's id and builds a FirmaIdentidadViewModel from the result. It wires
 * this view model's sign and resend-SMS commands into that child before the child prepares the
 * signature, then records step 2 analytics. Signing goes through the child, and a returned request
 * is sent to the backend to finalize the operation. The outcome leads to the confirmation screen
 * in success or error form, to the timeout screen, or to the general error handler. A confirmed
 * cancel finalizes any open operation as manually cancelled before the wizard closes.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using TorteZa.Core.JaltatixManagers.Prestamos;
using TorteZa.Core.Models;
using TorteZa.Core.Models.Jaltatix;
using TorteZa.Core.Services;
using TorteZa.Core.Services.AdobeAnalyticsService;
using Microsoft.Extensions.Logging;
using MvvmCross;
using MvvmCross.Commands;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Prestamos;
using TorteZa.Core.Presenters;

namespace TorteZa.Core.ViewModels;

public class ContratarPrestamoFirmaViewModel : BaseReturnableWizardViewModel<ContratarPrestamoFirmaViewModelArgs>
{
    private string idSimulacion;
    /// <summary>
    /// Created by InicializarOperacion and null until then, which keeps the sign command disabled.
    /// </summary>
    private FirmaIdentidadViewModel _firma;
    private IMvxAsyncCommand _firmarCommand;
    private IMvxCommand visualizarClaveFirmaCommand;
    private IMvxCommand visualizarClaveSMSCommand;
    private bool claveFirmaVisible;
    private bool claveSMSVisible;
    private IMvxAsyncCommand reenviarSMSCommand;

    public ContratarPrestamoFirmaViewModel()
    {

    }

    protected override bool IsNonReturnableCheckpoint => true;

    public override bool UsarAspaParaCancelar => true;


    private string _Seguro = string.Empty;

    /// <summary>
    /// A failure in starting the operation or preparing the signature is first recorded as a
    /// contracting error in analytics, then handled with navigateBack true. The step 2 event is
    /// sent only when both succeed.
    /// </summary>
    public override async Task Initialize()
    {
        await base.Initialize();

        try
        {
            IsBusy = true;
            Title = GetLocalizedText(nameof(Title));

            idSimulacion = InputParameter?.Simulacion?.Datos?.IdSimulacion;
            _Seguro = InputParameter.Simulacion.IsConSeguro ? "con seguro" : "sin seguro";

            await InicializarOperacion();

            FirmaFlat();

        }
        catch (Exception ex)
        {
            RegistrarContratacionError(DataLayerBuilder.GetErrorType(ex), ex.Message);
            await HandleTalvotixError(ex, navigateBack: true, "Client Operation", "");
        }
        finally
        {
            IsBusy = false;
        }
    }

    /// <summary>
    /// Returns false and changes nothing when the user declines. On confirmation, a started
    /// operation (non-blank IdOperacion) is finalized with the manual-cancellation error code. Any
    /// failure in that call is swallowed so the wizard still closes, and the result of the close
    /// presentation change is returned.
    /// </summary>
    public override async Task<bool> OnCancelRequested()
    {
        if (await RequestCancelConfirmationFromUser(GetLocalizedSharedText("WizardCancelMessage"),
                                                    GetLocalizedSharedText("WizardCancelTitle"),
                                                    GetLocalizedSharedText("WizardCancelYes"),
                                                    GetLocalizedSharedText("WizardCancelNo")))
        {
            if (!string.IsNullOrWhiteSpace(Firma?.IdOperacion))
            {
                try
                {
                    var prestamosManager = Mvx.IoCProvider.Resolve<IPrestamosIberManager>();
                    var request = new OperacionFirmaFinalizar
                    {
                        OperacionId = Firma.IdOperacion,
                        ErrorCode = Models.Jaltatix.Firma.FirmaConstants.ErrorFirmaCanceladaManualmente
                    };
                    await prestamosManager.FinalizarOperacion(request);
                }
                catch
                {
                }
            }
            return await _navigationService.ChangePresentation(new CloseWizardPresentationHint(false));
        }
        return false;
    }

    public FirmaIdentidadViewModel Firma
    {
        get => _firma;
        set => SetProperty(ref _firma, value);
    }

    public IMvxAsyncCommand FirmarCommand
    {
        get
        {
            return _firmarCommand ?? (_firmarCommand = new MvxAsyncCommand(async () => await ExecuteFirmarCommand(), () => CanExecuteFirmarCommand()));
        }
    }

    /// <summary>
    /// Firma.Firmar returns the finalize request; when it returns null, nothing further happens
    /// here. A FirmaIdentidadException carries its own finalize request, which is wrapped in a
    /// callback and handed to the child's OnFinalizarFirmarError together with the screen title.
    /// The busy flag and loading text are cleared in every case.
    /// </summary>
    private async Task ExecuteFirmarCommand()
    {
        var prestamosManager = Mvx.IoCProvider.Resolve<IPrestamosIberManager>();
        try
        {
            IsBusy = true;
            CargandoStr = GetLocalizedSharedText("CargandoLento");

            var firmaFinalizarRequest = await Firma.Firmar();
            
            if (firmaFinalizarRequest != null)
            {
                await OnFinalizarFirmarOk(firmaFinalizarRequest);
            }
        }
        catch (FirmaIdentidadException fex)
        {
            _log.LogDebug($"Error firmando {fex.Message}");
            prestamosManager = Mvx.IoCProvider.Resolve<IPrestamosIberManager>();
            await Firma.OnFinalizarFirmarError(async () => { await prestamosManager.FinalizarOperacion(fex.OperacionFirmaFinalizar); }, Title);                       
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex, navigateBack: false, "Client Operation", "");
        }
        finally
        {
            IsBusy = false;
            CargandoStr = string.Empty;
        }
    }
    /// <summary>
    /// Disabled until Firma exists; after that it defers to the child's own check.
    /// </summary>
    private bool CanExecuteFirmarCommand()
    {
        return Firma != null && Firma.CanExecuteFirmar();
    }

    //Public Methods
    public async Task InicializarOperacion()
    {

        // Reads the simulation id without null checks, so a missing Simulacion or Datos throws
        // here and ends in Initialize's handler.
        var result = await Mvx.IoCProvider.Resolve<IPrestamosIberManager>().IniciarContratacion(InputParameter.Simulacion.Datos.IdSimulacion);

        // A response flagged as an error is turned into a JaltatixBackendException carrying the
        // backend message, so it takes the same path as a failed call.
        if (result.Error)
        {
            throw new JaltatixBackendException(new ApiGatewayErrorInfo() { FriendlyMessage = "Error al iniciar la operación", Message = result.Mensaje });
        }

        // The sign and resend commands are assigned before InicializarFirma runs, so the child
        // already holds them during its own setup.
        Firma = FirmaIdentidadViewModel.GetInstance(result, GetLocalizedText("Confirmar"), null);
        Firma.FirmarCommand = FirmarCommand;
        Firma.ReenviarSMSCommand = ReenviarSMSCommand;
        await Firma.InicializarFirma();

    }

    /// <summary>
    /// A backend error response still navigates to the confirmation screen, in its error form. Only
    /// a 50X backend exception leads to the timeout screen. Any other backend exception is
    /// recorded and handled as a general error.
    /// </summary>
    public async Task OnFinalizarFirmarOk(OperacionFirmaFinalizar operacionFirmaFinalizar)
    {
        try
        {
            // An error response is not thrown. It is recorded with its Titulo as the error type
            // and its Mensaje as the message, and it still leads to the confirmation screen.
            FinalizarPrestamoResponse response = await Mvx.IoCProvider.Resolve<IPrestamosIberManager>().FinalizarOperacion(operacionFirmaFinalizar);
            if (response.Error)
            {
                RegistrarContratacionError(response.Titulo, response.Mensaje);
            }


            var _fileService = Mvx.IoCProvider.Resolve<IFileService>();
            // Private data is deleted whenever the finalize call returns, whether the response is
            // an error or not, before navigating away.
            _fileService?.DeletePrivateData();

            // With response.Error true, the confirmation gets the backend Titulo and Mensaje and
            // the localized "Volver" label. With it false, it gets the localized "Titulo",
            // "Mensaje" and "VerResumen" texts. The receipt reference code comes from the response
            // in both cases.
            var args = new ContratarPrestamoConfirmacionViewModelArgs
            {
                Title = response.Error ? response.Titulo : GetLocalizedText("Titulo"),
                Message = response.Error ? response.Mensaje : GetLocalizedText("Mensaje"),
                BotonStr = response.Error ? GetLocalizedText("Volver") : GetLocalizedText("VerResumen"),
                IsError = response.Error,
                FirmaResponse = response,
                Simulacion = InputParameter?.Simulacion,
                CodigoReferenciaJustificante = response.CodigoReferenciaJustificante,
                Flat = InputParameter?.Flat
            };
            await _navigationService.Navigate<ContratarPrestamoConfirmacionViewModel, ContratarPrestamoConfirmacionViewModelArgs>(args);

        }
        catch (JaltatixBackendException ex)
        {
            // Any other JaltatixBackendException code is handled and recorded like other
            // errors.
            if (ex.Code == "50X")
            {
                // The error is recorded before moving to the timeout screen, which receives empty
                // arguments.
                RegistrarContratacionError(DataLayerBuilder.GetErrorType(ex), ex.Message);
                await _navigationService.Navigate<ContratarPrestamoFirmaTimeoutViewModel, ContratarPrestamoFirmaTimeoutViewModelArgs>(new ContratarPrestamoFirmaTimeoutViewModelArgs());
            }
            else
            {
                // Here the error is handled first and recorded afterwards, the reverse of the 50X
                // branch, using the single-argument overload.
                await HandleTalvotixError(ex);

                RegistrarContratacionError(DataLayerBuilder.GetErrorType(ex), ex.Message);
            }
        }
        catch (Exception e)
        {
            // Exceptions that are not backend exceptions are handled with navigateBack true and
            // then recorded.
            await HandleTalvotixError(e, navigateBack: true, "Client Operation", "");

            RegistrarContratacionError(DataLayerBuilder.GetErrorType(e), e.Message);
        }

    }

    public IMvxCommand VisualizarClaveFirmaCommand
    {
        get
        {
            return visualizarClaveFirmaCommand ?? (visualizarClaveFirmaCommand = new MvxCommand(ExecuteVisualizarClaveFirmaCommand));
        }
    }
    /// <summary>
    /// Flips ClaveFirmaVisible on each execution.
    /// </summary>
    private void ExecuteVisualizarClaveFirmaCommand()
    {
        ClaveFirmaVisible = !ClaveFirmaVisible;
    }

    public IMvxCommand VisualizarClaveSMSCommand
    {
        get
        {
            return visualizarClaveSMSCommand ?? (visualizarClaveSMSCommand = new MvxCommand(ExecuteVisualizarClaveSMSCommand));
        }
    }

    /// <summary>
    /// Flips ClaveSMSVisible on each execution.
    /// </summary>
    private void ExecuteVisualizarClaveSMSCommand()
    {
        ClaveSMSVisible = !ClaveSMSVisible;
    }

    public bool ClaveFirmaVisible
    {
        get { return claveFirmaVisible; }
        set { SetProperty(ref claveFirmaVisible, value); }
    }

    public bool ClaveSMSVisible
    {
        get { return claveSMSVisible; }
        set { SetProperty(ref claveSMSVisible, value); }
    }

    public IMvxAsyncCommand ReenviarSMSCommand
    {
        get { return reenviarSMSCommand ?? (reenviarSMSCommand = new MvxAsyncCommand(ExecuteReenviarSMSCommand)); }
    }
    /// <summary>
    /// Sets the busy flag and pauses 100 ms before asking the child to resend the SMS. Failures are
    /// handled without navigating back.
    /// </summary>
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

            await HandleTalvotixError(ex, false, "Client Operation", "");
        }
        finally
        {
            IsBusy = false;
        }
    }

    /// <summary>
    /// Returns null; this step's analytics are pushed directly through TrackState in FirmaFlat and
    /// RegistrarContratacionError.
    /// </summary>
    public override Dictionary<string, string> GenerarDataLayer()
    {
        return null;
    }


    /// <summary>
    /// Pushes the in-progress state for step 2 with event 2, reusing the Flat data and the
    /// simulation's monthly fee string. It is called only after initialization succeeds.
    /// </summary>
    private void FirmaFlat()
    {
        var dl = new DataLayerBuilder()
                // Sección
                .WithSubsections("financiacion", "contratacion", "2 firma", "", "", "")
                // Datos del Producto
                .WithProductName(InputParameter?.Flat?.ProductName)
                .WithProductType("financiacion")
                .WithProductArea("particulares")
                .WithTransactionID(InputParameter?.Flat?.TransactionId)
                // Datos del proceso
                .WithProcessStep("2")
                .WithProcessType("contratacion")
                .WithProcessName("contratacion prestamo")
                .WithProcessStatus(Constants.Datalayer.VALUE_PROCESSSTATUS_ENCURSO)
                .WithProcessQuantity(InputParameter?.Flat?.ProcessQuantity)
                .WithProcessRate(InputParameter?.Simulacion?.CuotaMensualStr)
                .WithProcessOrigin(InputParameter.Flat?.ProcessOrigin)
                .WithEvent(2, InputParameter?.Flat?.TransactionId)
            .Build();
        TrackState(dl);
    }

    /// <summary>
    /// Records an error page whose content type is "error:" followed by type, so type "abc" gives
    /// "error:abc", with the message as the fourth subsection. Unlike the step events, it sets no
    /// step, status, quantity or event.
    /// </summary>
    private void RegistrarContratacionError(string type, string mensaje)
    {
        var dl = new DataLayerBuilder()
            .WithPageContentType("error:" + type)
            .WithSubsections("financiacion", "contratacion", "error", mensaje, "", "")
            .WithProductName(InputParameter?.Flat?.ProductName)
            .WithProductType("financiacion")
            .WithProductArea("particulares")
            .WithTransactionID(InputParameter?.Flat.TransactionId)
            .WithProcessType("contratacion")
            .WithProcessName("contratacion prestamo")            
            .WithProcessOrigin(InputParameter.Flat?.ProcessOrigin)
            .Build();
        TrackState(dl);
    }

}
