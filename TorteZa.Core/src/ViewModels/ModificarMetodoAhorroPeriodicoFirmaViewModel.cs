/*
 * Runs the signing step of changing a goal's periodic transfer. Initialize calls
 * InicializarOperacion, which asks IOperativasMetasManager to start the change and keeps the
 * answer in responseIniciar. A good answer becomes the FirmaIdentidadViewModel in Firma, and that
 * view model's sign and resend-SMS actions are wired back to this class's commands. FirmarCommand
 * lets Firma collect the signature; OnFinalizarFirmarOk then finalizes the operation and opens the
 * confirmation screen with responseIniciar's IdOperacion. A failed start skips signing and opens
 * the confirmation screen with HasError set.
 */
using TorteZa.Core.JaltatixManagers.Meta;
using TorteZa.Core.Models.Jaltatix;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using TorteZa.Core.Services.AdobeAnalyticsService;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.OperacionesMetas;
using MvvmCross;
using MvvmCross.Commands;
using Microsoft.Extensions.Logging;

namespace TorteZa.Core.ViewModels;

/// <summary>
/// Data passed from the detail screen; Meta.Id and TransferenciaMetaModificada feed the start
/// request.
/// </summary>
public class ModificarMetodoAhorroPeriodicoFirmaViewModelArgs : BaseViewModelArgs
{
    public MetaItemViewModel Meta { get; set; }
    public Guid MetodoAhorroId { get; set; }
    public string Iban { get; set; }
    public TransferenciaPeriodica TransferenciaMetaModificada { get; set; }
}
public class ModificarMetodoAhorroPeriodicoFirmaViewModel : BaseWizardViewModel<ModificarMetodoAhorroPeriodicoFirmaViewModelArgs>
{
    /// <summary>
    /// Start response shared between InicializarOperacion, which sets it, and OnFinalizarFirmarOk,
    /// which reads its IdOperacion.
    /// </summary>
    private IniciarOperacionResponse responseIniciar;

    private FirmaIdentidadViewModel _firma;
    private IMvxAsyncCommand? _firmarCommand;
    private IMvxCommand? visualizarClaveFirmaCommand;
    private IMvxCommand? visualizarClaveSMSCommand;
    private bool claveFirmaVisible;
    private bool claveSMSVisible;
    private IMvxAsyncCommand? reenviarSMSCommand;

    public override bool OcultarToolbarInferior => true;

    /// <summary>
    /// Asks for confirmation with the shared wizard-cancel texts and closes the wizard only when
    /// the user answers yes. Declining leaves the user on this step.
    /// </summary>
    public override async Task OnBackNavigation()
    {
        try
        {
            bool result = await RequestCancelConfirmationFromUser(GetLocalizedSharedText("WizardCancelMessage"), GetLocalizedSharedText("WizardCancelTitle"),
    GetLocalizedSharedText("WizardCancelYes"), GetLocalizedSharedText("WizardCancelNo"));

            if (result == true)
            {
                await _navigationService.ChangePresentation(new CloseWizardPresentationHint(false));
            }
        }
        catch (Exception e)
        {
            await HandleTalvotixError(e);
        }
    }


    public ModificarMetodoAhorroPeriodicoFirmaViewModel()
    {
    }

    public override async Task Initialize()
    {
        await base.Initialize();

        try
        {
            IsBusy = true;
            Title = GetLocalizedText(nameof(Title));
            // Called inside the try, so an exception from starting the operation or setting up the
            // signature is reported with HandleTalvotixError(e, true).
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

    public FirmaIdentidadViewModel Firma
    {
        get { return _firma; }
        set => SetProperty(ref _firma, value);
    }
    /// <summary>
    /// Built once. It stays unable to execute until Firma exists and reports that it can sign.
    /// </summary>
    public IMvxAsyncCommand FirmarCommand => _firmarCommand ??= new MvxAsyncCommand
         (async () => await ExecuteFirmarCommand(), () => CanExecuteFirmarCommand());

    private async Task ExecuteFirmarCommand()
    {
        try
        {
            IsBusy = true;
            // A null result ends the command with no navigation, leaving the user on the signature
            // screen.
            OperacionFirmaFinalizar operacionFirmaFinalizar = await Firma.Firmar();
            if (operacionFirmaFinalizar != null)
                await OnFinalizarFirmarOk(operacionFirmaFinalizar);
        }
        catch (FirmaIdentidadException firmaException)
        {
            ErrorFirmaModificarMetodoAhorroMetaAdobe(DataLayerBuilder.GetErrorType(firmaException), DataLayerBuilder.GetErrorMessage(firmaException));
            _log.LogDebug("Error firmando " + firmaException.Message);

            // For identity-signature errors, the finalize request is built from the data the
            // exception carries. The finalize call is handed to Firma.OnFinalizarFirmarError as a
            // callback, together with Title, rather than called here.
            var _operativasMetasManager = Mvx.IoCProvider.Resolve<IOperativasMetasManager>();

            var request = firmaException.OperacionFirmaFinalizar.ToServiceRequest();

            await Firma.OnFinalizarFirmarError(async () => await _operativasMetasManager.FinalizarOperacionModificarTransferenciasAsociadas(request), Title);
        }
        catch (Exception e)
        {
            ErrorFirmaModificarMetodoAhorroMetaAdobe(DataLayerBuilder.GetErrorType(e), DataLayerBuilder.GetErrorMessage(e));
            await HandleTalvotixError(e);
        }
        finally
        {
            IsBusy = false;
        }
    }

    /// <summary>
    /// False while Firma is null, which holds until InicializarOperacion gets a usable start
    /// response.
    /// </summary>
    private bool CanExecuteFirmarCommand()
    {
        return Firma !=null && Firma.CanExecuteFirmar();
    }

    public async Task InicializarOperacion()
    {
        var _operativasMetasManager = Mvx.IoCProvider.Resolve<IOperativasMetasManager>();

        var transferenciaEncontrada = InputParameter?.TransferenciaMetaModificada;

        // With no transfer, no request is sent and responseIniciar keeps its value. On a fresh
        // instance that value is null, so the check below takes the error path.
        if (transferenciaEncontrada != null)
        {
            // Copies the transfer's accounts, start date, id and amount into the start request.
            // Periodicity maps exactly "Mensual" to Mensual and every other value to Semanal.
            var request = new IniciarOperacionModificarTransferenciasAsociadasRequest()
            {
                NombreCreador = App.Usuario.NombreCompleto,
                CuentaCccMetasDestino = transferenciaEncontrada.CuentaCccMetasDestino,
                CuentaOrigenCcc = transferenciaEncontrada.CuentaOrigenCcc,
                FechaComienzo = transferenciaEncontrada.FechaComienzo,
                IdTransferencia = transferenciaEncontrada.Id,
                Importe = transferenciaEncontrada.Importe,
                Periodicidad = transferenciaEncontrada.Periodicidad.Value.ToString() == "Mensual" ? Periodicidad.Mensual : Periodicidad.Semanal,
                IdMeta = InputParameter!.Meta.Id,
            };
            responseIniciar = await _operativasMetasManager.IniciarOperacionModificarTransferenciasAsociadas(request);
        }

        // On a null or failed response, Mensaje is tracked as both error type and message. The
        // confirmation screen then opens with HasError true, and the return leaves Firma null.
        if (responseIniciar is null || responseIniciar.Error)
        {
            ErrorFirmaModificarMetodoAhorroMetaAdobe(responseIniciar?.Mensaje, responseIniciar?.Mensaje);
            await _navigationService.Navigate<ModificarMetodoAhorroPeriodicoConfirmacionViewModel, ModificarMetodoAhorroPeriodicoConfirmacionViewModelArgs>(new ModificarMetodoAhorroPeriodicoConfirmacionViewModelArgs() { HasError = true, Flat = InputParameter?.Flat });
            return;
        }

        // Firma must be assigned before its commands are set and InicializarFirma is awaited,
        // since both act on the new instance.
        OperacionFirmaIniciar firma = new OperacionFirmaIniciar(responseIniciar);
        Firma = FirmaIdentidadViewModel.GetInstance(firma, GetLocalizedText("Continuar"),GetLocalizedText("Firma"));
        Firma.FirmarCommand = FirmarCommand;
        Firma.ReenviarSMSCommand = ReenviarSMSCommand;
        await Firma.InicializarFirma();
    }


    /// <summary>
    /// Finalizes with a request built from the signature result. Only
    /// EstadoFirmaCuentasMetas.Aceptada counts as success; any other state is tracked as an error
    /// with its name and Mensaje.
    /// </summary>
    public async Task OnFinalizarFirmarOk(OperacionFirmaFinalizar operacionFirmaFinalizar)
    {
        try
        {

            IsBusy = true;
            var _operativasMetasManager = Mvx.IoCProvider.Resolve<IOperativasMetasManager>();
            var request = operacionFirmaFinalizar.ToServiceRequest();
            FinalizarOperacionModificarTransferenciasAsociadasResponse respuesta = await _operativasMetasManager.FinalizarOperacionModificarTransferenciasAsociadas(request);

            bool isError = respuesta.EstadoFirma != EstadoFirmaCuentasMetas.Aceptada;
            if (isError == false)
            {
                // On success, private data is deleted through IFileService and the step-two "en
                // curso" state is tracked.
                Mvx.IoCProvider.Resolve<IFileService>().DeletePrivateData();
                FirmaModificarMetodoAhorroMetaAdobe();
            }
            else
                ErrorFirmaModificarMetodoAhorroMetaAdobe(respuesta.EstadoFirma.ToString()!, respuesta.Mensaje!);

            // Navigates in both outcomes, carrying isError as HasError plus
            // responseIniciar.IdOperacion. An exception instead goes to HandleTalvotixError with
            // no navigation.
            await _navigationService.Navigate<ModificarMetodoAhorroPeriodicoConfirmacionViewModel, ModificarMetodoAhorroPeriodicoConfirmacionViewModelArgs>(new ModificarMetodoAhorroPeriodicoConfirmacionViewModelArgs() { HasError = isError, IdOperacion = responseIniciar.IdOperacion, Meta = InputParameter.Meta, MetodoAhorroId = InputParameter.MetodoAhorroId, TransferenciaMetaModificada = InputParameter?.TransferenciaMetaModificada });
        }
        catch (Exception e)
        {
            ErrorFirmaModificarMetodoAhorroMetaAdobe(DataLayerBuilder.GetErrorType(e), DataLayerBuilder.GetErrorMessage(e));
            await HandleTalvotixError(e);
        }
        finally
        {
            IsBusy = false;
        }
    }

    /// <summary>
    /// Each visualizar command flips its visibility flag, so repeated taps alternate between shown
    /// and hidden.
    /// </summary>
    public IMvxCommand VisualizarClaveFirmaCommand => visualizarClaveFirmaCommand ??= new MvxCommand(() => ExecuteVisualizarClaveFirmaCommand());
    private void ExecuteVisualizarClaveFirmaCommand()
    {
        ClaveFirmaVisible = !ClaveFirmaVisible;
    }

    public IMvxCommand VisualizarClaveSMSCommand => visualizarClaveSMSCommand ??= new MvxCommand(() => ExecuteVisualizarClaveSMSCommand());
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

    public IMvxAsyncCommand ReenviarSMSCommand => reenviarSMSCommand ??= new MvxAsyncCommand
       (async () => await ExecuteReenviarSMSCommand());

    /// <summary>
    /// Sets IsBusy, waits 100 ms, then asks Firma to resend the SMS. Errors go to
    /// HandleTalvotixError, and IsBusy is cleared in finally.
    /// </summary>
    private async Task ExecuteReenviarSMSCommand()
    {
        try
        {
            IsBusy = true;
            await Task.Delay(100);
            await Firma.ReenviarSMS();
        }
        catch (Exception e)
        {
            await HandleTalvotixError(e);
        }
        finally
        {
            IsBusy = false;
        }
    }

    /// <summary>
    /// The &amp;&amp; short-circuits: if the user declines, the wizard is not closed and false is
    /// returned. Otherwise the result is that of ChangePresentation.
    /// </summary>
    public override async Task<bool> OnCancelRequested()
    {
        return await RequestCancelConfirmationFromUser(GetLocalizedSharedText("WizardCancelMessage"), GetLocalizedSharedText("WizardCancelTitle"),
                    GetLocalizedSharedText("WizardCancelYes"), GetLocalizedSharedText("WizardCancelNo")) &&
                await _navigationService.ChangePresentation(new CloseWizardPresentationHint(false));
    }

    /// <summary>
    /// Returns null; this screen's analytics go through the two Adobe methods below.
    /// </summary>
    public override Dictionary<string, string> GenerarDataLayer()
    {
        return null;
    }

    /// <summary>
    /// Sends step 2 with status "en curso" and event 2, only after a signature is accepted.
    /// </summary>
    private void FirmaModificarMetodoAhorroMetaAdobe()
    {
        TrackState(new DataLayerBuilder()
        .WithSubsections("mis finanzas", "mis metas", "modificar meta", "modificar metodo ahorro", "2 firma", "")
        .WithProductName(InputParameter?.Flat?.ProductName)
        .WithProductType("cuentas")
        .WithProductCode(InputParameter?.Flat?.ProductCode)
        .WithTransactionID(InputParameter?.Flat?.TransactionId)
        .WithProcessStep("2")
        .WithProcessType("operativa cliente")
        .WithProcessName("modificar meta")
        .WithProcessStatus("en curso")        
        .WithProcessTerm(InputParameter?.Flat?.ProcessTerm)
        .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
        .WithEvent(2, InputParameter?.Flat?.TransactionId)
        .Build());
    }

    /// <summary>
    /// Prefixes tipo with "error:" for the page content type and puts mensaje as the last
    /// subsection. The process step is empty and no status or event is set; a null tipo yields just
    /// "error:".
    /// </summary>
    private void ErrorFirmaModificarMetodoAhorroMetaAdobe(string tipo, string mensaje)
    {
        TrackState(new DataLayerBuilder()
        .WithPageContentType("error:" + tipo)
        .WithSubsections("mis finanzas", "mis metas", "modificar meta", "modificar metodo ahorro", "error", mensaje)
        .WithProductName(InputParameter?.Flat?.ProductName)
        .WithProductType("cuentas")
        .WithProductCode(InputParameter?.Flat?.ProductCode)
        .WithTransactionID(InputParameter?.Flat?.TransactionId)
        .WithProcessStep("")
        .WithProcessType("operativa cliente")
        .WithProcessName("modificar meta")
        .WithProcessTerm(InputParameter?.Flat?.ProcessTerm)
        .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
        .Build());
    }
}
