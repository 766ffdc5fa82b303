/*
 * Starts the withdrawal and drives its signature step. Initialize calls InicializarOperacion,
 * which sends the account, goal id, amount and user name to IOperativasMetasManager. An error
 * response goes straight to the error screen. Otherwise a FirmaIdentidadViewModel is built from
 * the signing URL, and this screen's sign and resend commands are wired into it. Signing finishes
 * the operation using the id kept in responseIniciar. An accepted result clears private data and
 * goes to the confirmation screen; any other result goes to the error screen. A
 * FirmaIdentidadException hands the finish call to Firma as a callback.
 */
using System;
using System.Threading.Tasks;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.OperacionesMetas;
using TorteZa.Core.JaltatixManagers.Meta;
using TorteZa.Core.Models.Jaltatix;
using TorteZa.Core.Services;
using Microsoft.Extensions.Logging;
using MvvmCross;
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Flat is inherited from BaseViewModelArgs. The detail screen fills it with a copy of its own
    /// input, and this screen forwards it to confirmation.
    /// </summary>
    public class RetiradaExtraordinariaMetaFirmaViewModelArgs : BaseViewModelArgs
    {
        public CuentaItemViewModel CuentaSeleccionada { get; set; }
        public AmountViewModel Importe { get; set; }
        public MetaItemViewModel Meta { get; set; }
        public string FechaOperacion { get; set; }
    
    }

    public class RetiradaExtraordinariaMetaFirmaViewModel : BaseReturnableWizardViewModel<RetiradaExtraordinariaMetaFirmaViewModelArgs>
{
    protected override bool IsNonReturnableCheckpoint => true;
    public override bool UsarAspaParaCancelar => true;
    /// <summary>
    /// Set by InicializarOperacion and read by both finish paths for IdOperacion. It is still null
    /// if the start call threw.
    /// </summary>
    private IniciarRetiradaDeMetaResponse responseIniciar;
    private FirmaIdentidadViewModel _firma;

    public RetiradaExtraordinariaMetaFirmaViewModel() : base()
    {
    }

    public override async Task Initialize()
    {
        await base.Initialize();

        try
        {
            IsBusy = true;
            Title = GetLocalizedText("Title");
            // Runs inside Initialize's try. A failed start goes to HandleTalvotixError with the
            // same flag as the other screens' load errors.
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
        set { this.SetProperty(ref _firma, value); }
    }

    private IMvxAsyncCommand _firmarCommand;

    public IMvxAsyncCommand FirmarCommand =>
        _firmarCommand ??= new MvxAsyncCommand(
            async () => await ExecuteFirmarCommand(),
            () => CanExecuteFirmarCommand()
        );

    private async Task ExecuteFirmarCommand()
    {
        try
        {
            IsBusy = true;
            // A null result ends the command without finishing the operation; only IsBusy is
            // reset.
            var result = await Firma.Firmar();

            if (result != null)
            {
                await OnFinalizarFirmarOk(result);
            }
        }
        catch (FirmaIdentidadException ex)
        {
            _log.LogDebug($"Error firmando {ex.Message}");
            var _operativassMetasManager = Mvx.IoCProvider.Resolve<IOperativasMetasManager>();

            // Uses the same fields as the success path, but takes the code, text, second factor
            // and token from the exception's OperacionFirmaFinalizar.
            var request = new FinalizarOperacionRequest()
            {
                ErrorCode = ex.OperacionFirmaFinalizar.ErrorCode,
                ErrorText = ex.OperacionFirmaFinalizar.ErrorText,
                OperacionId = responseIniciar.IdOperacion.ToString(),
                SegundoFactor = ex.OperacionFirmaFinalizar.SegundoFactor,
                Token = ex.OperacionFirmaFinalizar.FirmaToken
            };

            // The finish call is wrapped as a callback, so Firma decides whether and when the
            // failed signature is reported to the manager. Title is passed along for display.
            await Firma.OnFinalizarFirmarError(
                async () =>
                {
                    await _operativassMetasManager.FinalizarRetiradaDesdeMeta(request);
                }, Title);
           
        }
        catch (Exception e)
        {
            await HandleTalvotixError(e);
        }
        finally
        {
            // OnFinalizarFirmarOk also resets IsBusy in its own finally; both paths end not busy.
            IsBusy = false;
        }
    }

    private bool CanExecuteFirmarCommand()
    {
        // Stays false until InicializarOperacion has created Firma, which only happens when the
        // start response has no error.
        return Firma != null && Firma.CanExecuteFirmar();
    }

    public async Task InicializarOperacion()
    {
        // IdMeta reads InputParameter without ?., so null args throw here, inside Initialize's
        // try. The user name comes from App.Usuario rather than the args.
        var request = new IniciarRetiradaDeMetaRequest()
        {
            CuentaDestino = InputParameter?.CuentaSeleccionada.NumCuenta,
            IdMeta = InputParameter.Meta.Id,
            ImporteRetirada = Convert.ToDecimal(InputParameter?.Importe.Amount),
            NombreUsuario = App.Usuario.NombreCompleto
        };
        var manager = Mvx.IoCProvider.Resolve<IOperativasMetasManager>();
        responseIniciar = await manager.IniciarRetiradaDesdeMeta(request);
        // On error Firma is never created, which leaves FirmarCommand disabled behind the error
        // screen.
        if (responseIniciar.Error)
        {
            await _navigationService.Navigate<RetiradaExtraordinariaMetaErrorViewModel>();
        }
        else
        {
            // Error is always false on this branch. It is copied so Firma receives the full start
            // result shape.
            var firmaResponse = new OperacionFirmaIniciar()
            {
                Error = responseIniciar.Error,
                Mensaje = responseIniciar.Mensaje,
                UrlFirma = responseIniciar.UrlFirma
            };
         
            Firma = FirmaIdentidadViewModel.GetInstance(firmaResponse, GetLocalizedText("Continuar"), GetLocalizedText("Firma"));
            // Firma's buttons run this screen's commands, so signing always comes back through
            // ExecuteFirmarCommand and its finish handling.
            Firma.FirmarCommand = FirmarCommand;
            Firma.ReenviarSMSCommand = ReenviarSMSCommand;
            // Awaited inside InicializarOperacion, so its exceptions reach Initialize's load-error
            // handler.
            await Firma.InicializarFirma();
        }
    }

    public async Task OnFinalizarFirmarOk(OperacionFirmaFinalizar operacionFirmaFinalizar)
    {
        try
        {
            IOperativasMetasManager _operativassMetasManager = Mvx.IoCProvider.Resolve<IOperativasMetasManager>();
            
            var request = new FinalizarOperacionRequest()
            {
                ErrorCode = operacionFirmaFinalizar.ErrorCode,
                ErrorText = operacionFirmaFinalizar.ErrorText,
                OperacionId = responseIniciar.IdOperacion.ToString(),
                SegundoFactor = operacionFirmaFinalizar.SegundoFactor,
                Token = operacionFirmaFinalizar.FirmaToken
            };
            var resultFinalizar = await _operativassMetasManager.FinalizarRetiradaDesdeMeta(request);
            
            // Only Aceptada leads to confirmation. Every other EstadoFirmaRetiradaDesdeMeta value
            // leads to the error screen.
            if (resultFinalizar.EstadoFirma == EstadoFirmaRetiradaDesdeMeta.Aceptada)
            {
                // Stored private files and the cached entry named cuentas.txt are cleared only
                // after acceptance, and before navigating.
                Mvx.IoCProvider.Resolve<IFileService>().DeletePrivateData();
                await Mvx.IoCProvider.Resolve<ICacheService>().ClearPrivateData("cuentas.txt");
                // IdOperacion is turned into a Guid for the confirmation screen. A conversion
                // failure is caught below like any other error.
                var viewModelArgs = new RetiradaExtraordinariaMetaConfirmacionViewModelArgs()
                {
                    Flat = InputParameter?.Flat,
                    CuentaSeleccionada = InputParameter?.CuentaSeleccionada,
                    Importe = InputParameter?.Importe,
                    Meta = InputParameter?.Meta,
                    FechaOperacion = InputParameter?.FechaOperacion,
                    IdOperacion = new Guid(responseIniciar.IdOperacion)
                };
                await _navigationService.Navigate<RetiradaExtraordinariaMetaConfirmacionViewModel,
                    RetiradaExtraordinariaMetaConfirmacionViewModelArgs>(
                    viewModelArgs);
            }
            else
            {
                await _navigationService.Navigate<RetiradaExtraordinariaMetaErrorViewModel>();
            }
           
        }
        catch (Exception e)
        {
            await HandleTalvotixError(e);
        }
        finally
        {
            // This method is called from ExecuteFirmarCommand while IsBusy is true, and this
            // finally resets it.
            IsBusy = false;
        }

    }
    
    private IMvxCommand visualizarClaveFirmaCommand;

    public IMvxCommand VisualizarClaveFirmaCommand =>
        visualizarClaveFirmaCommand ??= new MvxCommand(ExecuteVisualizarClaveFirmaCommand);

    /// <summary>
    /// Flips the flag each call, so two taps restore the original visibility.
    /// </summary>
    private void ExecuteVisualizarClaveFirmaCommand()
    {
        ClaveFirmaVisible = !ClaveFirmaVisible;
    }
    
    private IMvxCommand visualizarClaveSMSCommand;

    public IMvxCommand VisualizarClaveSMSCommand =>
        visualizarClaveSMSCommand ??= new MvxCommand(ExecuteVisualizarClaveSMSCommand);

    /// <summary>
    /// Separate flag from the signature key, so each field toggles on its own.
    /// </summary>
    private void ExecuteVisualizarClaveSMSCommand()
    {
        ClaveSMSVisible = !ClaveSMSVisible;
    }

    private bool claveFirmaVisible;
    public bool ClaveFirmaVisible
    {
        get => claveFirmaVisible; 
        set => this.SetProperty(ref claveFirmaVisible, value); // SetProperty para notificar el cambio
    }
    private bool claveSMSVisible;
    public bool ClaveSMSVisible
    {
        get => claveSMSVisible; 
        set => this.SetProperty(ref claveSMSVisible, value); // SetProperty para notificar el cambio
    }

    
    private IMvxAsyncCommand _reenviarSMSCommand;
    public IMvxAsyncCommand ReenviarSMSCommand =>
        _reenviarSMSCommand ??= new MvxAsyncCommand(
            async () => await ExecuteReenviarSMSCommand(),
            () => CanExecuteReenviarSMSCommand()
        );

    /// <summary>
    /// Delegates the resend to Firma. Any error, including one raised by Firma itself, goes to
    /// HandleTalvotixError.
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

    private bool CanExecuteReenviarSMSCommand()
    {
        // Always enabled, unlike FirmarCommand, which waits for Firma to exist.
        return true;
    }
}

}
