/*
 * Registers a Bizum user profile for a chosen account through an identity-signature flow.
 * Initialize sends an Alta start request, built from the user's Bizum profile and the account
 * passed in, and stores the reply in responseIniciar. An error reply pushes the error screen.
 * Otherwise a FirmaIdentidadViewModel is built and wired to this class's sign and SMS-resend
 * commands. Signing calls Firma.Firmar: a result is finished through OnFinalizarFirmarOk, and a
 * FirmaIdentidadException is finished through Firma's error path. The start must complete before
 * signing, because both finishing paths read the operation id from responseIniciar.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum;
using Microsoft.Extensions.Logging;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Services;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Auditoria;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.GestionUsuario;
using TorteZa.Core.Models.Jaltatix;

namespace TorteZa.Core.ViewModels;

using MvvmCross.Commands;

public class BizumGestionarPerfilFirmaViewModel : BaseReturnableWizardViewModel<BizumGestionarPerfilFirmaViewModelArgs>
{
    /// <summary>
    /// Start reply kept from InicializarOperacion. Its IdOperacion, as a string, is the OperacionId
    /// of the finish request on both the success path and the signature-error path.
    /// </summary>
    IniciarOperacionResponse responseIniciar;

    private FirmaIdentidadViewModel _firma;
    protected override bool IsNonReturnableCheckpoint => true;
    public override bool UsarAspaParaCancelar => true;

    public BizumGestionarPerfilFirmaViewModel()
    {
    }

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
            await HandleTalvotixError(ex, true);
        }
        finally
        {
            IsBusy = false;
        }
    }
    public FirmaIdentidadViewModel Firma
    {
        get => _firma;
        set => SetProperty(ref _firma, value);
    }

    private IMvxAsyncCommand _firmarCommand;
    public IMvxAsyncCommand FirmarCommand
    {
        get
        {
            // Created once and cached. The can-execute delegate asks Firma, so the command stays
            // disabled until InicializarOperacion has assigned Firma. In MvvmCross the final false
            // disallows concurrent executions, so a double tap cannot sign twice.
            _firmarCommand = _firmarCommand ?? new MvxAsyncCommand(async () => await ExecuteFirmarCommand(), () => CanExecuteFirmarCommand(), false);
            return _firmarCommand;
        }
    }
    private async Task ExecuteFirmarCommand()
    {
        try
        {
            IsBusy = true;
            // A null result ends the command without finishing the operation; only a non-null
            // result goes on to OnFinalizarFirmarOk.
            OperacionFirmaFinalizar response = await Firma.Firmar();
            if (response != null)
            {
                await OnFinalizarFirmarOk(response);
            }
        }
        catch (FirmaIdentidadException ex)
        {
            // The exception carries the OperacionFirmaFinalizar data. It is turned into the same
            // finish request the success path builds, and the finish call is handed to
            // Firma.OnFinalizarFirmarError as a delegate together with the screen title.
            _log.LogDebug("Error firmando " + ex.Message);

            var gestionUserBizumManager = Mvx.IoCProvider.Resolve<IGestionUsuarioManager>();
            var request = new FinalizarOperacionRequest
            {
                ErrorCode = ex.OperacionFirmaFinalizar.ErrorCode,
                ErrorText = ex.OperacionFirmaFinalizar.ErrorText,
                OperacionId = responseIniciar.IdOperacion.ToString(),
                SegundoFactor = ex.OperacionFirmaFinalizar.SegundoFactor,
                Token = ex.OperacionFirmaFinalizar.FirmaToken
            };
            await Firma.OnFinalizarFirmarError(async () => await gestionUserBizumManager.FinalizarGestionUsuarioCeca(request), Title);
            // The audit event is not awaited. LogExceptions receives the task, so a failure to
            // record it does not stop this flow.
            Services.TaskExtensions.LogExceptions(Mvx.IoCProvider.Resolve<IEventoManager>().RegistrarEvento(EventoAuditoriaEnum.BizumGestionarPerfilViewModel));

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
    private bool CanExecuteFirmarCommand()
    {
        // Firma is null until a successful start, and it stays null after the error-screen path,
        // so signing is impossible in both cases.
        return Firma != null && Firma.CanExecuteFirmar();
    }

    public async Task InicializarOperacion()
    {
        var gestionUserBizumManager = Mvx.IoCProvider.Resolve<IGestionUsuarioManager>();
        // Alta request. The profile's mobile number is sent both as Movil and as the only alias,
        // of type Movil and marked verified. The IBAN comes from the account argument and is null
        // when there is no argument or no account. The profile's Pin goes in Offset and its CECA
        // session id in SessionId.
        var request = new IniciarGestionUsuarioCecaRequest
        {
            TipoOperacionCeca = TipoOperacionCeca.Alta,
            Movil = App.Usuario.PerfilBizum.Movil,
            AliasUsuario = new List<AliasUsuarioDto>
            {
                new AliasUsuarioDto
                {
                    TipoAlias = TipoAlias.Movil,
                    ValorAlias = App.Usuario.PerfilBizum.Movil,
                    ValidezAliasVerificada = true
                }
            },
            Iban = InputParameter?.CuentaOrigen?.Iban,
            Offset = App.Usuario.PerfilBizum.Pin,
            SessionId = App.Usuario.PerfilBizum.CecaSesionId
        };

        var response = await gestionUserBizumManager.IniciarGestionUsuarioCeca(request);
        responseIniciar = response;
        // On an error response the error screen is pushed and the signature view model is not
        // created.
        if (responseIniciar.Error)
        {
            await _navigationService.Navigate<BizumGestionarPerfilErrorViewModel, BizumGestionarPerfilErrorViewModelArgs>(new BizumGestionarPerfilErrorViewModelArgs()
            {
                MensajeError = "Se ha producido un error. Por favor, vuelva a intentarlo mas tarde"
            });
            // Returning here leaves Firma unset, so FirmarCommand cannot execute on this screen.
            return;
        }

        // Error is always false at this point, because error replies returned above; the signature
        // view only needs the message and the signing URL.
        var operacionFirmaIniciar = new OperacionFirmaIniciar
        {
            Error = responseIniciar.Error,
            Mensaje = responseIniciar.Mensaje,
            UrlFirma = responseIniciar.UrlFirma


        };
        Firma = FirmaIdentidadViewModel.GetInstance(operacionFirmaIniciar, GetLocalizedText("Continuar"), GetLocalizedText("Firma"));
        // Replacing the signature view model's commands makes its sign and resend buttons run
        // ExecuteFirmarCommand and ExecuteReenviarSMSCommand here. The wiring happens before
        // InicializarFirma.
        Firma.FirmarCommand = FirmarCommand;
        Firma.ReenviarSMSCommand = ReenviarSMSCommand;
        await Firma.InicializarFirma();
    }

    public async Task OnFinalizarFirmarOk(OperacionFirmaFinalizar operacionFirmaFinalizar)
    {
        try
        {
            var gestionUserBizumManager = Mvx.IoCProvider.Resolve<IGestionUsuarioManager>();
            var request = new FinalizarOperacionRequest
            {
                ErrorCode = operacionFirmaFinalizar.ErrorCode,
                ErrorText = operacionFirmaFinalizar.ErrorText,
                OperacionId = responseIniciar.IdOperacion.ToString(),
                SegundoFactor = operacionFirmaFinalizar.SegundoFactor,
                Token = operacionFirmaFinalizar.FirmaToken
            };

            // The finish request carries the start reply's operation id and the signature outcome:
            // error code, error text, second factor and token.
            var response = await gestionUserBizumManager.FinalizarGestionUsuarioCeca(request);
            Services.TaskExtensions.LogExceptions(Mvx.IoCProvider.Resolve<IEventoManager>().RegistrarEvento(EventoAuditoriaEnum.BizumGestionarPerfilViewModel));

            // Only Aceptado leads to confirmation; every other state goes to the error screen.
            if (response.EstadoFirma == EstadoFirma.Aceptado)
            {
                try
                {
                    // After acceptance the Bizum user data is re-queried. If the query returns
                    // null, returns a Rejected reply or throws, the local profile's account is set
                    // to the chosen account's IBAN and alias. A usable reply leaves CuentaUsuario
                    // unchanged.
                    var data = await Mvx.IoCProvider.Resolve<IGestionUsuarioManager>().ConsultarDatosUsuarioBizum();
                    if (data == null || data.Rejected)
                    {
                        App.Usuario.PerfilBizum.CuentaUsuario = new CuentasBancariasUsuario
                        {
                            Iban = InputParameter?.CuentaOrigen.Iban,
                            NombreIban = InputParameter?.CuentaOrigen.Alias
                        };
                    }
                }
                catch (Exception)
                {
                    App.Usuario.PerfilBizum.CuentaUsuario = new CuentasBancariasUsuario
                    {
                        Iban = InputParameter?.CuentaOrigen.Iban,
                        NombreIban = InputParameter?.CuentaOrigen.Alias
                    };
                }
                var param = new BizumGestionarPerfilConfirmacionViewModelArgs()
                {
                    CuentaOrigen = InputParameter?.CuentaOrigen
                };
                await _navigationService.Navigate<BizumGestionarPerfilConfirmacionViewModel, BizumGestionarPerfilConfirmacionViewModelArgs>(param);

            }
            else
            {
                // The server message is used only when CodigoError is non-empty. For example,
                // CodigoError "E1" with Mensaje "X" shows "X". An empty CodigoError, or a null
                // Mensaje, falls back to the generic text below.
                var mensaje = string.IsNullOrEmpty(response.CodigoError) ? "" : response.Mensaje ?? "";

                var param = new BizumGestionarPerfilErrorViewModelArgs
                {
                    MensajeError = !string.IsNullOrEmpty(mensaje) ? mensaje : "Ha ocurrido un error en la gestión del usuario"
                };
                await _navigationService.Navigate<BizumGestionarPerfilErrorViewModel, BizumGestionarPerfilErrorViewModelArgs>(param);
            }
        }

        catch (Exception e)
        {
            await HandleTalvotixError(e);
        }
    }

    #region Command VisualizarClaveFirma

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
        // Flips the flag that shows or hides the signature key. Within this class the flag changes
        // only here.
        ClaveFirmaVisible = !ClaveFirmaVisible;
    }

    #endregion

    #region Command VisualizarClaveSMS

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
        // Flips the flag that shows or hides the SMS code. Within this class the flag changes only
        // here.
        ClaveSMSVisible = !ClaveSMSVisible;
    }
    #endregion

    private bool claveFirmaVisible;
    public bool ClaveFirmaVisible
    {
        get => claveFirmaVisible;
        set => SetProperty(ref claveFirmaVisible, value);
    }

    private bool claveSMSVisible;
    public bool ClaveSMSVisible
    {
        get => claveSMSVisible;
        set => SetProperty(ref claveSMSVisible, value);
    }

    #region Command ReenviarSMS
    private IMvxAsyncCommand reenviarSMSCommand;
    public IMvxAsyncCommand ReenviarSMSCommand
    {
        get
        {
            reenviarSMSCommand = reenviarSMSCommand ?? new MvxAsyncCommand(async () => await ExecuteReenviarSMSCommand());
            return reenviarSMSCommand;
        }
    }
    private async Task ExecuteReenviarSMSCommand()
    {
        try
        {
            IsBusy = true;
            await Task.Delay(100);
            await Firma.ReenviarSMS();
            // Clears the code already typed, so after a resend the user must enter the new SMS
            // code.
            Firma.ClaveSms = string.Empty;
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
    #endregion

    #region Comando Cancelar
    private IMvxAsyncCommand _CancelarCommand;
    public IMvxAsyncCommand CancelarCommand
    {
        get
        {
            _CancelarCommand = _CancelarCommand ?? new MvxAsyncCommand(async () => await ExecuteCancelarCommand(), () => CanExecuteCancelarCommand());
            return _CancelarCommand;
        }
    }
    private async Task ExecuteCancelarCommand()
    {
        try
        {
            // Cancelling takes the back-navigation path of the base wizard, and any error goes to
            // the shared handler.
            await OnBackNavigation();
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex);
        }
    }
    private bool CanExecuteCancelarCommand()
    {
        // Cancel is always available, even while the start request or signing is in progress.
        return true;
    }
    #endregion
}
