/*
 * Runs the signature step of a wizard that modifies a goal's card round-up saving method.
 * Initialize starts the modification through IOperativasMetasManager. If there is no response or
 * it reports an error, it goes straight to the confirmation screen with HasError set. Otherwise it
 * builds a FirmaIdentidadViewModel from the response and hands it this view model's sign and
 * SMS-resend commands. Signing goes through Firma.Firmar and then a finalize call, and its
 * outcome, with the operation id kept from the start response, is passed to the confirmation
 * screen. Back and cancel both ask the user before closing the wizard.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.OperacionesMetas;
using TorteZa.Core.JaltatixManagers.Meta;
using TorteZa.Core.Models.Jaltatix;
using TorteZa.Core.Services;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;

namespace TorteZa.Core.ViewModels;

public class ModificarMetodoAhorroRedondeoFirmaViewModel : BaseWizardViewModel<ModificarMetodoAhorroRedondeoFirmaViewModelArgs>
{
    public override bool OcultarToolbarInferior => true;

    /// <summary>
    /// Back does not step back inside the wizard; it shows the shared cancel confirmation and
    /// closes the whole wizard only when the user accepts.
    /// </summary>
    public override async Task OnBackNavigation()
    {
        try
        {
            var cancel = await RequestCancelConfirmationFromUser(GetLocalizedSharedText("WizardCancelMessage"), GetLocalizedSharedText("WizardCancelTitle"), GetLocalizedSharedText("WizardCancelYes"), GetLocalizedSharedText("WizardCancelNo"));

            if (cancel)
            {
                await _navigationService.ChangePresentation(new Presenters.CloseWizardPresentationHint());
            }
        }
        catch (Exception err)
        {
            await HandleTalvotixError(err, false);
        }
    }

    public ModificarMetodoAhorroRedondeoFirmaViewModel()
    { }


    /// <summary>
    /// Base initialization runs first. IsBusy is cleared in finally even when starting the
    /// operation throws, and the exception goes to HandleTalvotixError.
    /// </summary>
    public override async Task Initialize()
    {
        await base.Initialize();

        try
        {
            IsBusy = true;

            Title = GetLocalizedText("Title");

            await InicializarOperacion();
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

    /// <summary>
    /// Start response whose IdOperacion is later sent to the confirmation screen; it stays null
    /// when no modified round-up method was passed in.
    /// </summary>
    private IniciarOperacionResponse responseIniciar;

    /// <summary>
    /// Signature component, created only after a successful start; while it is null
    /// CanExecuteFirmarCommand returns false, so signing is disabled.
    /// </summary>
    private FirmaIdentidadViewModel _firma;
    public FirmaIdentidadViewModel Firma
    {
        get => _firma;
        set => SetProperty(ref _firma, value);
    }
    private IMvxAsyncCommand _firmarCommand;

    /// <summary>
    /// Created lazily once; whether it can run depends on Firma, so it stays disabled until the
    /// operation has started.
    /// </summary>
    public IMvxAsyncCommand FirmarCommand =>
        _firmarCommand ?? (_firmarCommand = new MvxAsyncCommand(async () => await ExecuteFirmarCommand(), () => CanExecuteFirmarCommand()));

    /// <summary>
    /// A null result from Firma.Firmar ends the command without finalizing (IsBusy is still cleared
    /// in finally); a result goes on to OnFinalizarFirmarOk.
    /// </summary>
    private async Task ExecuteFirmarCommand()
    {
        try
        {
            this.IsBusy = true;
            var operacionFirmaFinalizar = await Firma.Firmar();
            if (operacionFirmaFinalizar == null) return;

            await OnFinalizarFirmarOk(operacionFirmaFinalizar);
        }
        catch (FirmaIdentidadException ex)
        {
            // A FirmaIdentidadException carries the data of the failed signature. It is turned
            // into a finalize request and given to Firma.OnFinalizarFirmarError as a callback with
            // Title, so the same finalize call as on success can be made from the component's
            // error handling.
            var _operativasMetasManager = MvvmCross.Mvx.IoCProvider.Resolve<IOperativasMetasManager>();
            FinalizarOperacionRequest request = ex.OperacionFirmaFinalizar.ToServiceRequest();
            await Firma.OnFinalizarFirmarError(async () =>
            {
                await _operativasMetasManager.FinalizarModificacionRedondeoTarjeta(request);
            }, Title);

            return;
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

    private bool CanExecuteFirmarCommand()
    {
        return this.Firma != null && this.Firma.CanExecuteFirmar();
    }

    /// <summary>
    /// responseIniciar is assigned only when a modified method is present. For example, a null
    /// InputParameter leaves redondeoTarjeta null, so the check below sends the user to
    /// confirmation with HasError true and Flat null.
    /// </summary>
    public async Task InicializarOperacion()
    {
        var _operativasMetasManager = MvvmCross.Mvx.IoCProvider.Resolve<IOperativasMetasManager>();

        var redondeoTarjeta = InputParameter?.MetodoRedondeoModificado;

        if (redondeoTarjeta != null)
        {
            // The request copies the modified method's fields and adds the goal id and the user's
            // full name; InputParameter.Meta must be set here.
            var model = new IniciarModificacionRedondeoTarjetaRequest
            {
                IdRedondeoTarjeta = redondeoTarjeta.Id,
                FechaComienzo = redondeoTarjeta.FechaComienzo,
                IbanCuentaDestino = redondeoTarjeta.CuentaMetasDestinoIban,
                FactorMultiplicador = redondeoTarjeta.FactorMultiplicador,
                PanTarjetasOrigen = redondeoTarjeta.PanTarjetasOrigen,
                IdMeta = InputParameter.Meta.Id,
                NombreUsuario = App.Usuario.NombreCompleto
            };

            responseIniciar = await _operativasMetasManager.IniciarModificacionRedondeoTarjeta(model);
        }

        if (responseIniciar == null || responseIniciar.Error)
        {
            await _navigationService.Navigate<ModificarMetodoAhorroRedondeoConfirmacionViewModel, ModificarMetodoAhorroRedondeoConfirmacionViewModelArgs>(new ModificarMetodoAhorroRedondeoConfirmacionViewModelArgs()
            {
                HasError = true,
                Flat = InputParameter?.Flat,
            });
        }
        else
        {
            // The start response is wrapped for the signature component, which gets the localized
            // "Continuar" and "Firma" texts as labels.
            OperacionFirmaIniciar firmaIniciarModel = new OperacionFirmaIniciar(responseIniciar);
            Firma = FirmaIdentidadViewModel.GetInstance(firmaIniciarModel, GetLocalizedText("Continuar"), GetLocalizedText("Firma"));

            // Assigning these commands lets the signature view trigger this view model's sign and
            // resend logic.
            Firma.FirmarCommand = FirmarCommand;
            Firma.ReenviarSMSCommand = ReenviarSMSCommand;
            await Firma.InicializarFirma();
        }

    }

    /// <summary>
    /// Sends the signed data to the finalize call and treats only
    /// EstadoFirmaOperacionesMeta.Aceptada as success; any other state navigates with HasError
    /// true. The confirmation arguments take IdOperacion from responseIniciar, so the operation
    /// must have been started first.
    /// </summary>
    public async Task OnFinalizarFirmarOk(OperacionFirmaFinalizar operacionFirmaFinalizar)
    {
        try
        {
            IsBusy = true;

            var _operativasMetasManager = MvvmCross.Mvx.IoCProvider.Resolve<IOperativasMetasManager>();

            FinalizarOperacionRequest request = operacionFirmaFinalizar.ToServiceRequest();
            var resultado = await _operativasMetasManager.FinalizarModificacionRedondeoTarjeta(request);

            bool hasError = resultado.EstadoFirma != EstadoFirmaOperacionesMeta.Aceptada;

            if (!hasError)
            {
                // Only after an accepted signature is private data held by IFileService deleted.
                Mvx.IoCProvider.Resolve<IFileService>().DeletePrivateData();
            }

            // The goal's round-ups are replaced with the single modified method only after a
            // completed change, so later screens show the values in force.
            if (!hasError)
            {
                InputParameter.Meta.MetodosAhorroAsociados.RedondeosTarjeta = new List<RedondeoTarjeta> { InputParameter?.MetodoRedondeoModificado };
            }

            await _navigationService.Navigate<ModificarMetodoAhorroRedondeoConfirmacionViewModel, 
                ModificarMetodoAhorroRedondeoConfirmacionViewModelArgs>(new ModificarMetodoAhorroRedondeoConfirmacionViewModelArgs()
                {
                    HasError = hasError,
                    IdOperacion = responseIniciar.IdOperacion,
                    Meta = InputParameter.Meta,
                    TarjetasAsociadas = InputParameter?.TarjetasAsociadas
                });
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
    /// Lazily created command that flips ClaveFirmaVisible on each run.
    /// </summary>
    private IMvxCommand visualizarClaveFirmaCommand;

    public IMvxCommand VisualizarClaveFirmaCommand
    {
        get
        {
            return visualizarClaveFirmaCommand ?? (visualizarClaveFirmaCommand = new MvxCommand(ExecuteVisualizarClaveFirmaCommand));
        }
    }

    private void ExecuteVisualizarClaveFirmaCommand()
    {
        this.ClaveFirmaVisible = !this.ClaveFirmaVisible;
    }

    /// <summary>
    /// Lazily created command that flips ClaveSMSVisible on each run.
    /// </summary>
    private IMvxCommand visualizarClaveSMSCommand;

    public IMvxCommand VisualizarClaveSMSCommand
    {
        get
        {
            return visualizarClaveSMSCommand ?? (visualizarClaveSMSCommand = new MvxCommand(ExecuteVisualizarClaveSMSCommand));
        }
    }

    private void ExecuteVisualizarClaveSMSCommand()
    {
        this.ClaveSMSVisible = !this.ClaveSMSVisible;
    }

    /// <summary>
    /// Bindable visibility flags for the signature key and SMS key, changed only through the two
    /// toggle commands above.
    /// </summary>
    private bool claveFirmaVisible;

    public bool ClaveFirmaVisible
    {
        get { return claveFirmaVisible; }
        set { this.SetProperty(ref claveFirmaVisible, value); }
    }

    private bool claveSMSVisible;

    public bool ClaveSMSVisible
    {
        get { return claveSMSVisible; }
        set { this.SetProperty(ref claveSMSVisible, value); }
    }

    #region Reenviar SMS Command

    private IMvxAsyncCommand reenviarSMSCommand;

    public IMvxAsyncCommand ReenviarSMSCommand => reenviarSMSCommand ?? (reenviarSMSCommand = new MvxAsyncCommand(async () => await ExecuteReenviarSMSCommand()));

    /// <summary>
    /// Holds IsBusy during a 100 ms wait and then asks Firma to resend the SMS; errors go to
    /// HandleTalvotixError and IsBusy is cleared in finally.
    /// </summary>
    private async Task ExecuteReenviarSMSCommand()
    {
        try
        {
            this.IsBusy = true;
            await Task.Delay(100);
            await Firma.ReenviarSMS();
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex, false);
        }
        finally
        {
            this.IsBusy = false;
        }
    }

    #endregion

    /// <summary>
    /// The &amp;&amp; short-circuits, so the wizard is closed only when the user confirms, and the
    /// result is true only when the close presentation also succeeds.
    /// </summary>
    public override async Task<bool> OnCancelRequested()
    {
        return await RequestCancelConfirmationFromUser(GetLocalizedSharedText("WizardCancelMessage"), GetLocalizedSharedText("WizardCancelTitle"), GetLocalizedSharedText("WizardCancelYes"), GetLocalizedSharedText("WizardCancelNo")) && await _navigationService.ChangePresentation(new Presenters.CloseWizardPresentationHint());
    }
}
