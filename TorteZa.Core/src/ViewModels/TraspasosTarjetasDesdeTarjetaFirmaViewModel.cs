/*
 * Runs the signing step of a card transfer wizard with four routes: credit card to account, credit
 * card to prepaid card, prepaid card to account, and prepaid card to credit card. Initialize opens
 * the operation with the server for the chosen route and keeps the returned operation id. It then
 * builds a FirmaIdentidadViewModel and gives it this class's sign and resend-SMS commands. When
 * signing succeeds, the operation is finalized with the same id, and the user goes to the
 * confirmation screen or the error screen. Cancelling closes an opened operation as manually
 * cancelled, and each stage is reported to analytics when tracking data is present.
 */
using TipoTarjeta = TorteZa.Core.Models.TipoTarjeta;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.Traspasos;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.Traspasos.TarjetaPrepagoToCuenta;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.Traspasos.TarjetaPrepagoToTarjetaCredito;
using TorteZa.Core.JaltatixManagers.Tarjetas;
using TorteZa.Core.Models;
using TorteZa.Core.Models.Jaltatix;
using TorteZa.Core.Models.Jaltatix.Firma;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using TorteZa.Core.Services.AdobeAnalyticsService;
using TorteZa.Core.Services.Jaltatix.Tarjetas;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;
using jaltatix = Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;

namespace TorteZa.Core.ViewModels;

/// <summary>
/// Each route decision compares ProductoOrigen.Tipo and ProductoDestino.TipoProducto in the same
/// order. Any pair outside the first three routes, including a null destination, falls to the
/// prepaid-to-credit-card branch.
/// </summary>
public class TraspasosTarjetasDesdeTarjetaFirmaViewModel : BaseReturnableWizardViewModel<TraspasosTarjetasDesdeTarjetaFirmaViewModelArgs>
{
    /// <summary>
    /// Server operation id from the Iniciar* response. It stays null until InicializarOperacion
    /// succeeds, is sent with every finalize request, and when non-blank tells OnCancelRequested
    /// there is an open operation to cancel.
    /// </summary>
    private string idOperacion;
    /// <summary>
    /// Stays null if Initialize fails or the server reports an error, which keeps FirmarCommand
    /// disabled.
    /// </summary>
    private FirmaIdentidadViewModel _firma;
    /// <summary>
    /// Created lazily by FirmarCommand and also handed to the signing view model, so both share one
    /// instance.
    /// </summary>
    private IMvxAsyncCommand _firmarCommand;
    private IMvxCommand visualizarClaveFirmaCommand;
    private IMvxCommand visualizarClaveSMSCommand;
    /// <summary>
    /// Backing fields for the two toggles flipped by the Visualizar commands.
    /// </summary>
    private bool claveFirmaVisible;
    private bool claveSMSVisible;
    /// <summary>
    /// Both overrides return true: the wizard treats this screen as a non-returnable checkpoint,
    /// and UsarAspaParaCancelar is set to true.
    /// </summary>
    protected override bool IsNonReturnableCheckpoint => true;
    public override bool UsarAspaParaCancelar => true;

    public TraspasosTarjetasDesdeTarjetaFirmaViewModel()
    {
    }

    /// <summary>
    /// Runs the base initialization first so InputParameter is available, then records the step-5
    /// analytics event before contacting the server. Any failure, including one from the server
    /// call, goes to HandleTalvotixError, and IsBusy is cleared in all cases.
    /// </summary>
    public override async Task Initialize()
    {
        await base.Initialize();
        try
        {
            IsBusy = true;
            Title = GetLocalizedText("Title");
            RegistrarFirma();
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
    /// Set once by InicializarOperacion. SetProperty raises change notification so the bound
    /// signing view appears only after the operation has been opened.
    /// </summary>
    public FirmaIdentidadViewModel Firma
    {
        get => _firma;
        set
        {
            SetProperty(ref _firma, value);
        }
    }

    /// <summary>
    /// The cached command's can-execute check reads Firma, so it reports false until a signing view
    /// model exists.
    /// </summary>
    public IMvxAsyncCommand FirmarCommand
    {
        get
        {
            if (_firmarCommand != null)
                return _firmarCommand;

            _firmarCommand = new MvxAsyncCommand(async () =>
            {
                await ExecuteFirmarCommand();
            }, 
            () => 
            { 
                return CanExecuteFirmarCommand(); 
            });

            return _firmarCommand;
        }
    }

    /// <summary>
    /// Asks the signing view model to sign; a null result ends the attempt with no server call. A
    /// FirmaIdentidadException still carries the signing outcome in OperacionFirmaFinalizar. That
    /// outcome is packed into a finalize request for the active route and passed as a deferred call
    /// to Firma.OnFinalizarFirmarError with the screen title.
    /// </summary>
    private async Task ExecuteFirmarCommand()
    {
        try
        {
            IsBusy = true;
            // A non-null result goes to OnFinalizarFirmarOk. That method sets IsBusy to false in
            // its own finally block, and this method's finally clears it again.
            var result = await Firma.Firmar();
            if (result is not null)
                await OnFinalizarFirmarOk(result);
        }
        catch (FirmaIdentidadException firmaException)
        {
            // The four branches build the same FinalizarOperacionRequest and differ only in the
            // manager method passed as the deferred finalize call.
            if (InputParameter?.ProductoOrigen.Tipo == TipoTarjeta.Credito && InputParameter?.ProductoDestino?.TipoProducto == TipoProducto.CUENTA)
            {
                var _tarjetasTraspasosManager = Mvx.IoCProvider.Resolve<ITarjetasTraspasosManager>();
                var request = new FinalizarOperacionRequest
                {
                    ErrorCode = firmaException.OperacionFirmaFinalizar.ErrorCode,
                    ErrorText = firmaException.OperacionFirmaFinalizar.ErrorText,
                    OperacionId = idOperacion,
                    SegundoFactor = firmaException.OperacionFirmaFinalizar.SegundoFactor,
                    Token = firmaException.OperacionFirmaFinalizar.FirmaToken
                };
                // The lambda only defers the finalize call; whether and when it runs is decided by
                // FirmaIdentidadViewModel.OnFinalizarFirmarError.
                await Firma.OnFinalizarFirmarError(() => _tarjetasTraspasosManager.FinalizarTraspasoTarjetaCreditoToCuenta(request), Title);
            }
            else if (InputParameter?.ProductoOrigen.Tipo == TipoTarjeta.Credito && InputParameter?.ProductoDestino?.TipoProducto == TipoProducto.TARJETA)
            {
                var _tarjetasTraspasosManager = Mvx.IoCProvider.Resolve<ITarjetasTraspasosManager>();
                var request = new FinalizarOperacionRequest
                {
                    ErrorCode = firmaException.OperacionFirmaFinalizar.ErrorCode,
                    ErrorText = firmaException.OperacionFirmaFinalizar.ErrorText,
                    OperacionId = idOperacion,
                    SegundoFactor = firmaException.OperacionFirmaFinalizar.SegundoFactor,
                    Token = firmaException.OperacionFirmaFinalizar.FirmaToken
                };
                await Firma.OnFinalizarFirmarError(() => _tarjetasTraspasosManager.FinalizarTraspasoTarjetaCreditoToTarjetaPrepago(request), Title);
            }
            else if (InputParameter?.ProductoOrigen.Tipo == TipoTarjeta.Prepago && InputParameter?.ProductoDestino?.TipoProducto == TipoProducto.CUENTA)
            {
                var _tarjetasTraspasosManager = Mvx.IoCProvider.Resolve<ITarjetasTraspasosManager>();
                var request = new FinalizarOperacionRequest
                {
                    ErrorCode = firmaException.OperacionFirmaFinalizar.ErrorCode,
                    ErrorText = firmaException.OperacionFirmaFinalizar.ErrorText,
                    OperacionId = idOperacion,
                    SegundoFactor = firmaException.OperacionFirmaFinalizar.SegundoFactor,
                    Token = firmaException.OperacionFirmaFinalizar.FirmaToken
                };
                await Firma.OnFinalizarFirmarError(() => _tarjetasTraspasosManager.FinalizarTraspasoTarjetaPrepagoToCuenta(request), Title);
            }
            else
            {
                var _tarjetasTraspasosManager = Mvx.IoCProvider.Resolve<ITarjetasTraspasosManager>();
                var request = new FinalizarOperacionRequest
                {
                    ErrorCode = firmaException.OperacionFirmaFinalizar.ErrorCode,
                    ErrorText = firmaException.OperacionFirmaFinalizar.ErrorText,
                    OperacionId = idOperacion,
                    SegundoFactor = firmaException.OperacionFirmaFinalizar.SegundoFactor,
                    Token = firmaException.OperacionFirmaFinalizar.FirmaToken
                };
                await Firma.OnFinalizarFirmarError(() => _tarjetasTraspasosManager.FinalizarTarjetaPrepagoToTarjetaCredito(request), Title);
            }
            // Analytics for the failed signature are recorded after the error handling above has
            // been awaited.
            RegistrarFirmaError(firmaException);
        }
        catch (Exception ex)
        {
            // Other exceptions are passed with false as the second argument, and then recorded
            // through the Exception overload of RegistrarFirmaError.
            await HandleTalvotixError(ex, false);
            RegistrarFirmaError(ex);
        }
        finally
        {
            IsBusy = false;
        }
    }

    /// <summary>
    /// Enabled only when a signing view model exists and that view model allows signing.
    /// </summary>
    private bool CanExecuteFirmarCommand()
    {
        return Firma != null && Firma.CanExecuteFirmar();
    }

    /// <summary>
    /// Opens the server operation for the route chosen by origin card type and destination product
    /// type. Error, Mensaje and UrlFirma are copied into an OperacionFirmaIniciar, and the
    /// response's IdOperacion is stored in idOperacion. It must complete before signing, because
    /// both finalize paths and cancellation rely on idOperacion.
    /// </summary>
    public async Task InicializarOperacion()
    {
        var _tarjetasTraspasosManager = Mvx.IoCProvider.Resolve<ITarjetasTraspasosManager>();
        // Filled from whichever route runs, so the checks after the branches work the same for all
        // four.
        var operacion = new OperacionFirmaIniciar();
        if (InputParameter?.ProductoOrigen.Tipo == TipoTarjeta.Credito && InputParameter?.ProductoDestino?.TipoProducto == TipoProducto.CUENTA)
        {
            // The credit-to-account route sends only the operation id already present in the
            // arguments. The other routes send card data, the amount and the user's full name.
            var response = await _tarjetasTraspasosManager.IniciarTraspasoTarjetaCreditoToCuenta(
                new IniciarOperacionTarjetaCreditoToCuentaRequest
                {
                    IdOperacion = InputParameter.IdOperacion.Value
                });

            operacion.Error = response.Error;
            operacion.Mensaje = response.Mensaje;
            operacion.UrlFirma = response.UrlFirma;
            // idOperacion is stored even when the response reports an error. A later cancel would
            // then still try to close it if the id is non-blank.
            idOperacion = response.IdOperacion;
        }
        else if (InputParameter?.ProductoOrigen.Tipo == TipoTarjeta.Credito && InputParameter?.ProductoDestino?.TipoProducto == TipoProducto.TARJETA)
        {
            // For the credit-to-prepaid route, the origin card uses ProductoOrigen.Numero while
            // the destination uses ProductoDestino.DisplayNumber, as built by the Get* helpers
            // below. EsPrepagoPropia is passed through unchanged.
            var response = await _tarjetasTraspasosManager.IniciarTraspasoTarjetaCreditoToTarjetaPrepago(
                new IniciarOperacionTarjetaCreditoToTarjetaPrepagoRequest
                {
                    TarjetaCreditoOrigen = GetProductoOrigen(),
                    Importe = Convert.ToDecimal(InputParameter?.Importe.Amount),
                    NombreCreador = App.Usuario.NombreCompleto,
                    TarjetaPrepagoDestino = GetProductoDestino(),
                    EsPrepagoPropia = InputParameter.ProductoDestino.EsPrepagoPropia
                });           

            operacion.Error = response.Error;
            operacion.Mensaje = response.Mensaje;
            operacion.UrlFirma = response.UrlFirma;
            idOperacion = response.IdOperacion;
        }
        else if (InputParameter?.ProductoOrigen.Tipo == TipoTarjeta.Prepago && InputParameter?.ProductoDestino?.TipoProducto == TipoProducto.CUENTA)
        {
            // The prepaid origin is built with GetProductoOrigenPrepago. The destination account
            // number comes from NumCuenta.
            var response = await _tarjetasTraspasosManager.IniciarTraspasoTarjetaPrepagoToCuenta(
                new IniciarOperacionTraspasoTarjetaPrepagoToCuentaRequest
                {
                    TarjetaOrigen = GetProductoOrigenPrepago(),
                    Importe = Convert.ToDecimal(InputParameter?.Importe.Amount),
                    NombreCreador = App.Usuario.NombreCompleto,
                    CuentaDestino = GetProductoDestinoCuenta()
                });

            operacion.Error = response.Error;
            operacion.Mensaje = response.Mensaje;
            operacion.UrlFirma = response.UrlFirma;
            idOperacion = response.IdOperacion;
        }
        else
        {
            // This else branch is also taken for any origin and destination pair not matched
            // above.
            var response = await _tarjetasTraspasosManager.IniciarTarjetaPrepagoToTarjetaCredito(
                new IniciarOperacionTraspasoTarjetaPrepagoToTarjetaCreditoRequest
                {
                    TarjetaPrepagoOrigen = GetProductoOrigenPrepago(),
                    Importe = Convert.ToDecimal(InputParameter?.Importe.Amount),
                    NombreCreador = App.Usuario.NombreCompleto,
                    TarjetaCreditoDestino = GetTarjetaDestino()
                });

            operacion.Error = response.Error;
            operacion.Mensaje = response.Mensaje;
            operacion.UrlFirma = response.UrlFirma;
            idOperacion = response.IdOperacion;
        }

        // A server-reported error opens the error screen with the server message and returns
        // early, so Firma is never created. The analytics error uses that same message text.
        if (operacion.Error)
        {
            await _navigationService.Navigate<TraspasosTarjetasDesdeTarjetaErrorViewModel, TraspasosTarjetasDesdeTarjetaErrorViewModelArgs>(new()
            {
                MensajeError = operacion.Mensaje
            });
            RegistrarFirmaError(operacion.Mensaje);
            return;
        }

        // The localized "Continuar" and "Firma" texts are passed to the signing view model along
        // with the opened operation.
        Firma = FirmaIdentidadViewModel.GetInstance(operacion, GetLocalizedText("Continuar"), GetLocalizedText("Firma"));

        // Wiring the commands here means the signing view's buttons run this class's
        // ExecuteFirmarCommand and ExecuteReenviarSMSCommand.
        Firma.FirmarCommand = FirmarCommand;
        Firma.ReenviarSMSCommand = ReenviarSMSCommand;

        // The signing view model is initialized only after the commands are assigned.
        await Firma.InicializarFirma();
    }

    /// <summary>
    /// Finalizes the signed operation on the route used to open it, sending the signing outcome
    /// with idOperacion. The transfer counts as done only when EstadoFirma equals
    /// EstadoFirmaTarjeta.COMPLETO. Success leads to the confirmation screen and any other state
    /// leads to the error screen.
    /// </summary>
    public async Task OnFinalizarFirmarOk(OperacionFirmaFinalizar operacionFirmaFinalizar)
    {
        try
        {
            // Message and title stay empty on success and take the server's Mensaje and Titulo
            // otherwise, for the error screen and analytics.
            bool valido = false;
            string textoMensaje = "";
            string tituloMensaje = "";

            if (InputParameter?.ProductoOrigen.Tipo == TipoTarjeta.Credito && InputParameter?.ProductoDestino?.TipoProducto == TipoProducto.CUENTA)
            {
                var _tarjetasTraspasosManager = Mvx.IoCProvider.Resolve<ITarjetasTraspasosManager>();
                var request = new FinalizarOperacionRequest
                {
                    ErrorCode = operacionFirmaFinalizar.ErrorCode,
                    ErrorText = operacionFirmaFinalizar.ErrorText,
                    OperacionId = idOperacion,
                    SegundoFactor = operacionFirmaFinalizar.SegundoFactor,
                    Token = operacionFirmaFinalizar.FirmaToken
                };
                // The four branches differ only in the manager finalize method called. The valid
                // flag and the error texts are worked out the same way in each.
                var response = await _tarjetasTraspasosManager.FinalizarTraspasoTarjetaCreditoToCuenta(request);
                valido = response.EstadoFirma == EstadoFirmaTarjeta.COMPLETO;
                textoMensaje = valido ? "" : response?.Mensaje;
                tituloMensaje = valido ? "" : response?.Titulo;
            }
            else if (InputParameter?.ProductoOrigen.Tipo == TipoTarjeta.Credito && InputParameter?.ProductoDestino?.TipoProducto == TipoProducto.TARJETA)
            {
                var _tarjetasTraspasosManager = Mvx.IoCProvider.Resolve<ITarjetasTraspasosManager>();
                var request = new FinalizarOperacionRequest
                {
                    ErrorCode = operacionFirmaFinalizar.ErrorCode,
                    ErrorText = operacionFirmaFinalizar.ErrorText,
                    OperacionId = idOperacion,
                    SegundoFactor = operacionFirmaFinalizar.SegundoFactor,
                    Token = operacionFirmaFinalizar.FirmaToken
                };
                var response = await _tarjetasTraspasosManager.FinalizarTraspasoTarjetaCreditoToTarjetaPrepago(request);
                valido = response.EstadoFirma == EstadoFirmaTarjeta.COMPLETO;
                textoMensaje = valido ? "" : response?.Mensaje;
                tituloMensaje = valido ? "" : response?.Titulo;
            }
            else if (InputParameter?.ProductoOrigen.Tipo == TipoTarjeta.Prepago && InputParameter?.ProductoDestino?.TipoProducto == TipoProducto.CUENTA)
            {
                var _tarjetasTraspasosManager = Mvx.IoCProvider.Resolve<ITarjetasTraspasosManager>();
                var request = new FinalizarOperacionRequest
                {
                    ErrorCode = operacionFirmaFinalizar.ErrorCode,
                    ErrorText = operacionFirmaFinalizar.ErrorText,
                    OperacionId = idOperacion,
                    SegundoFactor = operacionFirmaFinalizar.SegundoFactor,
                    Token = operacionFirmaFinalizar.FirmaToken
                };
                var response = await _tarjetasTraspasosManager.FinalizarTraspasoTarjetaPrepagoToCuenta(request);
                valido = response.EstadoFirma == EstadoFirmaTarjeta.COMPLETO;
                textoMensaje = valido ? "" : response?.Mensaje;
                tituloMensaje = valido ? "" : response?.Titulo;
            }
            else
            {
                var _tarjetasTraspasosManager = Mvx.IoCProvider.Resolve<ITarjetasTraspasosManager>();
                var request = new FinalizarOperacionRequest
                {
                    ErrorCode = operacionFirmaFinalizar.ErrorCode,
                    ErrorText = operacionFirmaFinalizar.ErrorText,
                    OperacionId = idOperacion,
                    SegundoFactor = operacionFirmaFinalizar.SegundoFactor,
                    Token = operacionFirmaFinalizar.FirmaToken
                };
                var response = await _tarjetasTraspasosManager.FinalizarTarjetaPrepagoToTarjetaCredito(request);
                valido = response.EstadoFirma == EstadoFirmaTarjeta.COMPLETO;
                textoMensaje = valido ? "" : response?.Mensaje;
                tituloMensaje = valido ? "" : response?.Titulo;
            }
            // On success, the success analytics event is recorded first.
            // IFileService.DeletePrivateData is then called before navigating away.
            if (valido)
            {
                RegistrarFirmaOk();
                Mvx.IoCProvider.Resolve<IFileService>().DeletePrivateData();
                // new Guid(idOperacion) needs idOperacion to be a GUID-formatted string. Any
                // exception here is caught below and handled like other failures.
                var confirmacionArgs = new TraspasosTarjetasDesdeTarjetaConfirmacionViewModelArgs
                {
                    ProductoOrigen = InputParameter?.ProductoOrigen,
                    ProductoDestino = InputParameter?.ProductoDestino,
                    Importe = InputParameter?.Importe,
                    IdOperacion = new Guid(idOperacion),
                    Concepto = InputParameter?.Concepto,
                    Flat = InputParameter?.Flat
                };
                // A commission is copied to the confirmation only on the credit-to-account route,
                // and only when the arguments carry an IdOperacion. On every other route Comision
                // is left unset.
                if (InputParameter?.ProductoOrigen.Tipo == TipoTarjeta.Credito)
                {
                    if (InputParameter?.ProductoDestino?.TipoProducto == TipoProducto.CUENTA)
                    {
                        if (InputParameter?.IdOperacion != null)
                            confirmacionArgs.Comision = InputParameter?.Comision;
                    }
                }
                await _navigationService.Navigate<TraspasosTarjetasDesdeTarjetaConfirmacionViewModel, TraspasosTarjetasDesdeTarjetaConfirmacionViewModelArgs>(confirmacionArgs);
            }
            else
            {
                // The error screen shows the server's message and title from the finalize
                // response.
                var errorModel = new TraspasosTarjetasDesdeTarjetaErrorViewModelArgs()
                {
                    MensajeError = textoMensaje,
                    Titulo = tituloMensaje
                };
                await _navigationService.Navigate<TraspasosTarjetasDesdeTarjetaErrorViewModel, TraspasosTarjetasDesdeTarjetaErrorViewModelArgs>(errorModel);
                // Analytics receive the same message shown to the user.
                RegistrarFirmaError(textoMensaje);
            }
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex, false);
            RegistrarFirmaError(ex);
        }
        finally
        {
            // Clears the busy state both when called from ExecuteFirmarCommand and when called
            // directly.
            IsBusy = false;
        }
    }

    /// <summary>
    /// Created on first access and cached; each execution flips ClaveFirmaVisible.
    /// </summary>
    public IMvxCommand VisualizarClaveFirmaCommand
    {
        get
        {
            return visualizarClaveFirmaCommand ?? (visualizarClaveFirmaCommand = new MvxCommand(ExecuteVisualizarClaveFirmaCommand));
        }
    }

    private void ExecuteVisualizarClaveFirmaCommand()
    {
        ClaveFirmaVisible = !ClaveFirmaVisible;
    }

    /// <summary>
    /// Same lazy pattern as the command above, flipping ClaveSMSVisible.
    /// </summary>
    public IMvxCommand VisualizarClaveSMSCommand
    {
        get
        {
            return visualizarClaveSMSCommand ?? (visualizarClaveSMSCommand = new MvxCommand(ExecuteVisualizarClaveSMSCommand));
        }
    }

    private void ExecuteVisualizarClaveSMSCommand()
    {
        ClaveSMSVisible = !ClaveSMSVisible;
    }

    /// <summary>
    /// Bindable flag changed only by the toggle command, raising change notification through
    /// SetProperty.
    /// </summary>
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

    /// <summary>
    /// Cached instance that is also assigned to Firma.ReenviarSMSCommand during
    /// InicializarOperacion.
    /// </summary>
    private IMvxAsyncCommand _reenviarSMSCommand;

    /// <summary>
    /// Can-execute always returns true, so the button is enabled even before Firma exists. In that
    /// case the null dereference throws and the error is sent to HandleTalvotixError.
    /// </summary>
    public IMvxAsyncCommand ReenviarSMSCommand
    {
        get
        {
            if (_reenviarSMSCommand != null)
                return _reenviarSMSCommand;
        
            _reenviarSMSCommand = new MvxAsyncCommand(async () =>
            {
                await ExecuteReenviarSMSCommand();
            }, () =>
            {
                return CanExecuteReenviarSMSCommand();
            });
        
            return _reenviarSMSCommand;
        }
    }

    private async Task ExecuteReenviarSMSCommand()
    {
        try
        {
            IsBusy = true;
            // Waits 100 ms after setting IsBusy before asking the signing view model to resend.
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
    /// No condition is checked, so resending is always enabled.
    /// </summary>
    private bool CanExecuteReenviarSMSCommand()
    {
        return true;
    }

    /// <summary>
    /// Builds the contract credit card from the origin product's Nombre and Numero. It is used only
    /// on the credit-to-prepaid route.
    /// </summary>
    private jaltatix.Tarjetas.Traspasos.TarjetaCredito GetProductoOrigen()
    {
        return new jaltatix.Tarjetas.Traspasos.TarjetaCredito
        {
            Nombre = InputParameter?.ProductoOrigen?.Nombre,
            Pan = InputParameter?.ProductoOrigen?.Numero,
        };
    }

    /// <summary>
    /// The destination prepaid card takes its Pan from DisplayNumber rather than Numero.
    /// </summary>
    private jaltatix.Tarjetas.Traspasos.TarjetaPrepago GetProductoDestino()
    {
        var dato = new jaltatix.Tarjetas.Traspasos.TarjetaPrepago
        {
            Nombre = InputParameter?.ProductoDestino?.Nombre,
            Pan = InputParameter?.ProductoDestino?.DisplayNumber,
        };
        return dato;
    }

    /// <summary>
    /// Origin card for both prepaid routes, with Pan from the origin's Numero.
    /// </summary>
    private jaltatix.Tarjetas.Traspasos.TarjetaPrepago GetProductoOrigenPrepago()
    {
        var dato = new jaltatix.Tarjetas.Traspasos.TarjetaPrepago
        {
            Nombre = InputParameter?.ProductoOrigen?.Nombre,
            Pan = InputParameter?.ProductoOrigen?.Numero,
        };        
        return dato;
    }

    /// <summary>
    /// Destination account for the prepaid-to-account route, with Ccc from NumCuenta.
    /// </summary>
    private jaltatix.Tarjetas.Traspasos.Cuenta GetProductoDestinoCuenta()
    {
        return new jaltatix.Tarjetas.Traspasos.Cuenta
        {
            Nombre = InputParameter?.ProductoDestino?.Nombre,
            Ccc = InputParameter?.ProductoDestino?.NumCuenta
        };
    }

    /// <summary>
    /// Destination credit card for the prepaid-to-credit route, with Pan from DisplayNumber as in
    /// GetProductoDestino.
    /// </summary>
    private jaltatix.Tarjetas.Traspasos.TarjetaCredito GetTarjetaDestino()
    {
        return new jaltatix.Tarjetas.Traspasos.TarjetaCredito
        {
            Nombre = InputParameter?.ProductoDestino?.Nombre,
            Pan = InputParameter?.ProductoDestino?.DisplayNumber,
        };
    }

    /// <summary>
    /// Back navigation follows the same confirm-and-cancel flow as the cancel action, and its bool
    /// result is discarded.
    /// </summary>
    public override async Task OnBackNavigation()
    {
        await OnCancelRequested();
    }

    /// <summary>
    /// Asks for confirmation using shared wizard texts. If the user declines it returns false and
    /// nothing changes. If the user confirms, any opened operation is closed as manually cancelled
    /// and the app returns to the root view.
    /// </summary>
    public override async Task<bool> OnCancelRequested()
    {
        var result = await _navigationService.ShowConfirmationDialogAsync(
            GetLocalizedSharedText("WizardCancelMessage"),
            GetLocalizedSharedText("WizardCancelTitle"),
            GetLocalizedSharedText("WizardCancelYes"),
            GetLocalizedSharedText("WizardCancelNo"));

        // Reached only after the user confirms the dialog.
        if (result)
        {
            //Si el traspaso se ha iniciado correctamente, tenemos que cancelarlo
            if (!string.IsNullOrWhiteSpace(idOperacion))
            {
                try
                {
                    // The cancel request carries only the manual-cancellation error code and the
                    // operation id, with no token or second factor.
                    var request = new FinalizarOperacionRequest
                    {
                        ErrorCode = FirmaConstants.ErrorFirmaCanceladaManualmente,
                        OperacionId = idOperacion,
                    };
                    // Cancellation calls ITarjetasTraspasosService directly, while signing uses
                    // ITarjetasTraspasosManager. Route selection is the same as elsewhere.
                    var _tarjetasTraspasosService = Mvx.IoCProvider.Resolve<ITarjetasTraspasosService>();
                    // Any exception from these calls is swallowed by the empty catch, so a failed
                    // cancel still leads to the root navigation below.
                    if (InputParameter?.ProductoOrigen.Tipo == TipoTarjeta.Credito && InputParameter?.ProductoDestino?.TipoProducto == TipoProducto.CUENTA)
                    {
                        await _tarjetasTraspasosService.FinalizarTraspasoTarjetaCreditoToCuenta(request);
                    }
                    else if (InputParameter?.ProductoOrigen.Tipo == TipoTarjeta.Credito && InputParameter?.ProductoDestino?.TipoProducto == TipoProducto.TARJETA)
                    {
                        await _tarjetasTraspasosService.FinalizarTraspasoTarjetaCreditoToTarjetaPrepago(request);
                    }
                    else if (InputParameter?.ProductoOrigen.Tipo == TipoTarjeta.Prepago && InputParameter?.ProductoDestino?.TipoProducto == TipoProducto.CUENTA)
                    {
                        await _tarjetasTraspasosService.FinalizarTraspasoTarjetaPrepagoToCuenta(request);
                    }
                    else
                    {
                        await _tarjetasTraspasosService.FinalizarTarjetaPrepagoToTarjetaCredito(request);
                    }
                }
                catch { }
            }
            // Returns the result of the presentation change to the root view.
            return await _navigationService.ChangePresentation(new RootViewPresentationHint());
        }
        return false;
    }

    /// <summary>
    /// Returns null; this screen's analytics are sent by the Registrar* methods through TrackState.
    /// </summary>
    public override Dictionary<string, string> GenerarDataLayer()
    {
        return null;
    }

    /// <summary>
    /// Step-5 "en curso" state with event 5. It is skipped when the arguments carry no Flat
    /// tracking data, like every Registrar* method here.
    /// </summary>
    private void RegistrarFirma()
    {
        if (InputParameter?.Flat != null)
        {
            TrackState(new DataLayerBuilder()
                .WithSubsections("tarjetas", InputParameter?.Flat?.ProcessName, "5 firma", "", "", "")
                .WithProductName(InputParameter?.Flat?.ProductName)
                .WithProductType("tarjetas")
                .WithProductArea("particulares")
                .WithTransactionID(InputParameter?.Flat?.TransactionId)
                .WithProcessStep("5")
                .WithProcessType("operativa cliente")
                .WithProcessName(InputParameter?.Flat?.ProcessName)
                .WithProcessStatus("en curso")
                .WithProcessQuantity(InputParameter?.Flat?.ProcessQuantity)
                .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                .WithEvent(5, InputParameter?.Flat?.TransactionId)
                .Build());
        }
    }

    /// <summary>
    /// Error state whose content type and subsection text come from DataLayerBuilder.GetErrorType
    /// and GetErrorMessage for the exception. Unlike the step events, it sets no step, status,
    /// quantity or event.
    /// </summary>
    private void RegistrarFirmaError(Exception ex)
    {
        if (InputParameter?.Flat != null)
        {
            TrackState(new DataLayerBuilder()
                .WithPageContentType("error:" + DataLayerBuilder.GetErrorType(ex))
                .WithSubsections("tarjetas", InputParameter?.Flat?.ProcessName, "error", DataLayerBuilder.GetErrorMessage(ex), "", "")
                .WithProductName(InputParameter?.Flat?.ProductName)
                .WithProductType("tarjetas")
                .WithProductArea("particulares")
                .WithTransactionID(InputParameter?.Flat?.TransactionId)
                .WithProcessType("operativa cliente")
                .WithProcessName(InputParameter?.Flat?.ProcessName)
                .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                .Build());
        }
    }

    /// <summary>
    /// String overload used for server-reported messages. The raw text goes into both the "error:"
    /// content type and the subsection, and may be empty if the server sent no message.
    /// </summary>
    private void RegistrarFirmaError(string error)
    {
        if (InputParameter?.Flat != null)
        {
            TrackState(new DataLayerBuilder()
                .WithPageContentType("error:" + error)
                .WithSubsections("tarjetas", InputParameter?.Flat?.ProcessName, "error", error, "", "")
                .WithProductName(InputParameter?.Flat?.ProductName)
                .WithProductType("tarjetas")
                .WithProductArea("particulares")
                .WithTransactionID(InputParameter?.Flat?.TransactionId)
                .WithProcessType("operativa cliente")
                .WithProcessName(InputParameter?.Flat?.ProcessName)
                .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                .Build());
        }
    }

    /// <summary>
    /// Step-6 "completado" state with event 13, recorded only when finalization returns
    /// EstadoFirmaTarjeta.COMPLETO.
    /// </summary>
    private void RegistrarFirmaOk()
    {
        if (InputParameter?.Flat != null)
        {
            TrackState(new DataLayerBuilder()
                .WithSubsections("tarjetas", InputParameter?.Flat?.ProcessName, "6 operacion ok", "", "", "")
                .WithProductName(InputParameter?.Flat?.ProductName)
                .WithProductType("tarjetas")
                .WithProductArea("particulares")
                .WithTransactionID(InputParameter?.Flat?.TransactionId)
                .WithProcessStep("6")
                .WithProcessType("operativa cliente")
                .WithProcessName(InputParameter?.Flat?.ProcessName)
                .WithProcessStatus("completado")
                .WithProcessQuantity(InputParameter?.Flat?.ProcessQuantity)
                .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                .WithEvent(13, InputParameter?.Flat?.TransactionId)
                .Build());
        }
    }
}
