using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using TorteZa.Core.JaltatixManagers.Meta;
using TorteZa.Core.Models.Jaltatix;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using Microsoft.Extensions.Logging;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.OperacionesMetas;
namespace TorteZa.Core.ViewModels;

/// <summary>
/// ViewModel encargado de la vinculación de meta redondeo.
/// </summary>
public class CrearMetaAhorroRedondeoFirmaViewModel : BaseWizardViewModel<CrearMetaAhorroRedondeoFirmaViewModelArgs>
{


    /// <summary>
    /// Respuesta del inicio de vinculación.
    /// </summary>
    private IniciarOperacionResponse responseIniciar;

    /// <summary>
    /// ViewModel de firma.
    /// </summary>
    private FirmaIdentidadViewModel _firma;

    /// <summary>
    /// Envio de firma.
    /// </summary>
    private IMvxAsyncCommand _firmarCommand;

    /// <summary>
    /// positivo (enseñar) o negativo (ocultar)  clave de firma.
    /// </summary>
    private IMvxCommand visualizarClaveFirmaCommand;

    /// <summary>
    /// positivo (enseñar) o negativo (ocultar) clave sms.
    /// </summary>
    private IMvxCommand visualizarClaveSMSCommand;

    /// <summary>
    /// visibilidad.
    /// </summary>
    private bool claveFirmaVisible = false;

    /// <summary>
    /// visibilidad.
    /// </summary>
    private bool claveSMSVisible = false;

    /// <summary>
    /// Reenvio de SMS.
    /// </summary>
    private IMvxAsyncCommand reenviarSMSCommand;

    public override bool OcultarToolbarInferior => true;

    public override async Task OnBackNavigation()
    {
        try
        {
            // The wizard closes only when the user confirms the cancel dialog. Otherwise the user
            // stays on the signature step.
            if (await RequestCancelConfirmationFromUser(
            GetLocalizedSharedText("WizardCancelMessage"),
            GetLocalizedSharedText("WizardCancelTitle"),
            GetLocalizedSharedText("WizardCancelYes"),
            GetLocalizedSharedText("WizardCancelNo"))
        )
        {
            // The false argument to CloseWizardPresentationHint is passed unchanged. Its meaning
            // is defined by the presenter.
            await _navigationService.ChangePresentation(new CloseWizardPresentationHint(false));
        }
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex, navigateBack: false);
        }
    }

    public CrearMetaAhorroRedondeoFirmaViewModel()
    {

    }

    /// <summary>
    /// Inicializa los datos
    /// </summary>
    /// <returns></returns>
    public async override Task Initialize()
    {
        await base.Initialize();
        try
        {
            
            IsBusy = true;
            Title = GetLocalizedText("Title");
            // A fixed one-second wait runs before the operation is started, on every
            // initialization. Removing it changes when the start request is sent.
            await Task.Delay(1000);
            // The operation must start before tracking. If starting fails, an exception skips the
            // step-9 event, while an Error response still tracks it after navigating away.
            await InicializarOperacion();
            CrearMetaFirmarOrden();
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex);
        }
        finally
        {
            // The finally block clears the busy state on success and on every failure path.
            IsBusy = false;
        }
    }

    /// <summary>
    /// Obtiene o establece el ViewModel de firma.
    /// </summary>
    /// <value>Firma.</value>
    public FirmaIdentidadViewModel Firma
    {
        set
        {
            SetProperty(ref _firma, value);
        }
        get { return _firma; }
    }

    /// <summary>
    /// Comando para enviar la firma.
    /// </summary>
    public IMvxAsyncCommand FirmarCommand => _firmarCommand ??= new MvxAsyncCommand(
      async () => await ExecuteFirmarCommand(),
      () => CanExecuteFirmarCommand());

    /// <summary>
    /// Define el comportamiento del comando de enviar firma.
    /// </summary>
    /// <returns>Task.</returns>
    private async Task ExecuteFirmarCommand()
    {
        try
        {
            IsBusy = true;
            // A null result means the signature was not submitted, so the operation is not
            // finalized and the screen stays as it is.
            var operacionRequestModel = await Firma.Firmar();
            if (operacionRequestModel != null)
                await OnFinalizarFirmarOk(operacionRequestModel);
        }
        catch (FirmaIdentidadException ex)
        {
            // A signature failure still finalizes the operation through the manager.
            // FirmaIdentidadViewModel decides how the user sees the outcome.
            _log.LogDebug($"Error firmando {ex.Message}");
            var _operativasMetasManager = Mvx.IoCProvider.Resolve<IOperativasMetasManager>();
            var request = ex.OperacionFirmaFinalizar.ToServiceRequest();
            await Firma.OnFinalizarFirmarError(() => _operativasMetasManager.FinalizarOperacionCreacionMeta(request), Title);

        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex, navigateBack: false);
        }
        finally
        {
            IsBusy = false;
        }
    }

    /// <summary>
    /// Define si el comando de enviar firma se puede ejecutar.
    /// </summary>
    /// <returns>enviar firma.</returns>
    private bool CanExecuteFirmarCommand()
    {
        // The command stays disabled until InicializarOperacion has created Firma, and while Firma
        // reports it cannot sign.
        return Firma != null && Firma.CanExecuteFirmar();
    }

    /// <summary>
    /// Inicializa la operación 
    /// </summary>
    /// <returns></returns>
    public async Task InicializarOperacion()
    {
        var _operativasMetasManager = Mvx.IoCProvider.Resolve<IOperativasMetasManager>();
        
        // The start request requires Meta, ImporteAhorro and MetodosAhorroAsociados to be
        // non-null. A null in any of them throws and reaches the handler in Initialize.
        IniciarOperacionCreacionMetaRequest request = new IniciarOperacionCreacionMetaRequest
        {
            NombreCreador=App.Usuario.NombreCompleto!,
            Categoria = InputParameter.Meta.Categoria,
            FechaLimite = InputParameter.Meta.FechaObjetivo,
            Importe = Convert.ToDecimal(InputParameter.Meta.ImporteAhorro.AmountValue),
            NombreObjetivo = InputParameter.Meta.Nombre,
            RedondeoTarjeta = MappingRedondeoTarjetaBase(InputParameter.Meta.MetodosAhorroAsociados.RedondeosTarjeta),
            Imagen= InputParameter.Meta.ImagenMeta
        };
        var service = await _operativasMetasManager.IniciarOperacionCreacionMeta(request);
        responseIniciar = service;
        // When the start response reports an error, the user goes straight to the confirmation
        // screen in its error state, and no signature is set up.
        if (responseIniciar.Error)
        {

            var argss = new CrearMetaAhorroRedondeoConfirmacionViewModelArgs
            {
                HasError = true,
            };
            await _navigationService.Navigate<CrearMetaAhorroRedondeoConfirmacionViewModel, CrearMetaAhorroRedondeoConfirmacionViewModelArgs>(argss);
            return;
        }

        var model = new OperacionFirmaIniciar(responseIniciar);
        // Firma is created only after a successful start. The commands assigned next link its
        // buttons to this view model.
        Firma = FirmaIdentidadViewModel.GetInstance(model, GetLocalizedText("Continuar"), GetLocalizedText("Firma"));
        Firma.FirmarCommand = FirmarCommand;
        Firma.ReenviarSMSCommand = ReenviarSMSCommand;
        await Firma.InicializarFirma();
    }

    /// <summary>
    /// Each card round-up is copied into the service's base type. A null or empty input gives an
    /// empty list, never null.
    /// </summary>
    private List<RedondeoTarjetaBase> MappingRedondeoTarjetaBase(IEnumerable<RedondeoTarjeta> redondeosTarjetas)
    {
        var redondeosTarjetasProcesar = new List<RedondeoTarjetaBase>();
        if (redondeosTarjetas != null && redondeosTarjetas.Any())
        {
            foreach (var redondeoTarjeta in redondeosTarjetas)
            {
                var redondeoTarjetaBase = new RedondeoTarjetaBase
                {
                    CuentaMetasDestinoIban = redondeoTarjeta.CuentaMetasDestinoIban,
                    FechaComienzo = redondeoTarjeta.FechaComienzo,
                    FactorMultiplicador = redondeoTarjeta.FactorMultiplicador,
                    PanTarjetasOrigen = redondeoTarjeta.PanTarjetasOrigen,
                    IdMeta = redondeoTarjeta.IdMeta
                };
                redondeosTarjetasProcesar.Add(redondeoTarjetaBase);
            }
        }
        return redondeosTarjetasProcesar;
    }

    /// <summary>
    /// Finaliza la operación de creación de la meta tras la firma.
    /// </summary>
    /// <param name="operacionFirmaFinalizar">OperacionFirmaFinalizarModel.</param>
    /// <returns></returns>
    public async Task OnFinalizarFirmarOk(OperacionFirmaFinalizar operacionFirmaFinalizar)
    {
        try
        {
            IsBusy = true;
            var _operativasMetasManager = Mvx.IoCProvider.Resolve<IOperativasMetasManager>();
            var request = operacionFirmaFinalizar.ToServiceRequest();
            var finalizarMeta = await _operativasMetasManager.FinalizarOperacionCreacionMeta(request);
            // Anything other than Completado, including pending states, is shown as an error.
            var showError = (finalizarMeta.EstadoFirma != EstadoFirmaCuentasMetas.Aceptada);

            if (!showError)
            {
                // Private files are deleted only after a completed signature.
                Mvx.IoCProvider.Resolve<IFileService>().DeletePrivateData();
            }

            var args = new CrearMetaAhorroRedondeoConfirmacionViewModelArgs
            {
                HasError = showError,
                IdOperacion = this.responseIniciar.IdOperacion,
                Meta = InputParameter.Meta,
                TarjetasAsociadas = InputParameter?.TarjetasAsociadas,
                Flat = this.InputParameter.Flat
            };
            await _navigationService.Navigate<CrearMetaAhorroRedondeoConfirmacionViewModel, CrearMetaAhorroRedondeoConfirmacionViewModelArgs>(args);
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex, navigateBack: false);
        }
        finally
        {
            IsBusy = false;
        }
    }

    /// <summary>
    /// Lanza el mensaje negativo o positivo de la clave de firma.
    /// </summary>
    /// <value>visualiza contraseña firma.</value>
    public IMvxCommand VisualizarClaveFirmaCommand => visualizarClaveFirmaCommand ??
        (visualizarClaveFirmaCommand = new MvxCommand(ExecuteVisualizarClaveFirmaCommand));

    /// <summary>
    /// Controla la visibilidad de la clave de firma en el campo.
    /// </summary>
    private void ExecuteVisualizarClaveFirmaCommand()
    {
        ClaveFirmaVisible = !ClaveFirmaVisible;
    }

    /// <summary>
    /// Lanza el mensaje negativo o positivo de la clave SMS.
    /// </summary>
    /// <value>visualiza contraseña SMS.</value>
    public IMvxCommand VisualizarClaveSMSCommand => visualizarClaveSMSCommand ?? (visualizarClaveSMSCommand = new MvxCommand(ExecuteVisualizarClaveSMSCommand));

    /// <summary>
    /// Controla la visibilidad de la clave SMS en el campo.
    /// </summary>
    private void ExecuteVisualizarClaveSMSCommand()
    {
        ClaveSMSVisible = !ClaveSMSVisible;
    }

    /// <summary>
    /// Obtiene o establece la visibilidad del la clave de firma .
    /// </summary>
    /// <value>A partir de este momento se visualizará o no la clave de firma.</value>
    public bool ClaveFirmaVisible
    {
        set
        {
            SetProperty(ref claveFirmaVisible, value);
        }
        get { return claveFirmaVisible; }
    }

    /// <summary>
    /// Obtiene o establece la visibilidad del la clave SMS marcada.
    /// </summary>
    /// <value>A partir de este momento se visualizará o no la clave SMS.</value>
    public bool ClaveSMSVisible
    {
        set
        {
            SetProperty(ref claveSMSVisible, value);
        }
        get { return claveSMSVisible; }
    }


    /// <summary>
    /// Comando para reenviar SMS.
    /// </summary>
    public IMvxAsyncCommand ReenviarSMSCommand => (reenviarSMSCommand ??= new MvxAsyncCommand(
        async () => await ExecuteReenviarSMSCommand()));

    /// <summary>
    /// Define el comportamiento del comando para reenviar SMS.
    /// </summary>
    /// <returns>Task.</returns>
    private async Task ExecuteReenviarSMSCommand()
    {
        try
        {
            IsBusy = true;
            // A short 100 ms wait runs after setting IsBusy and before the resend.
            await Task.Delay(100);
            await Firma.ReenviarSMS();
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex, navigateBack: false);
        }
        finally
        {
            IsBusy = false;
        }
    }

    /// <summary>
    /// Returns true only when the user confirms and the wizard-closing presentation change
    /// succeeds.
    /// </summary>
    public override async Task<bool> OnCancelRequested()
    {
        return (await RequestCancelConfirmationFromUser(
            GetLocalizedSharedText("WizardCancelMessage"),
            GetLocalizedSharedText("WizardCancelTitle"),
            GetLocalizedSharedText("WizardCancelYes"),
            GetLocalizedSharedText("WizardCancelNo"))
            && (await _navigationService.ChangePresentation(new CloseWizardPresentationHint(false))));
    }

    /// <summary>
    /// DataLayers.
    /// </summary>
    public override Dictionary<string, string> GenerarDataLayer()
    {
        return null;
    }

    /// <summary>
    /// Evento de creacion de meta - Firmar y enviar
    /// Flujo Crear Meta
    /// </summary>
    private void CrearMetaFirmarOrden()
    {
        if (InputParameter != null)
        {
            // This is step 9, "firma". Its step and event numbers must follow step 8 from the
            // summary screen.
            TrackState(new AdobeAnalyticsService.DataLayerBuilder()
                .WithSubsections("mis finanzas", "mis metas", "crear meta", $"9 firma", "", "")
                    .WithProcessStep("9")
                    .WithProductType("cuentas")
                    .WithProductCode(InputParameter?.Flat?.ProductCode)
                    .WithProcessType("operativa cliente")
                    .WithProductName(InputParameter?.Flat?.ProductName)
                    .WithProcessStatus("en curso")
                    .WithProcessName("crear meta")
                    .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                    .WithTransactionID(InputParameter?.Flat?.TransactionId)
                    .WithEvent(9, InputParameter?.Flat?.TransactionId)
                    .WithProcessTerm("redondeo")
                    .Build());
        }
    }
}
