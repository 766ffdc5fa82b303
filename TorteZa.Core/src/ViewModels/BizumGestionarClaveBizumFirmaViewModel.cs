/*
 * Runs the signing step of the Bizum key change. Initialize starts a user-management operation
 * with the PIN from the previous step and the mobile number, IBAN and session id from
 * App.Usuario.PerfilBizum. An error response opens the error screen. Any other response builds a
 * FirmaIdentidadViewModel from the signing URL and hands it this view model's sign and resend
 * commands. Signing sends the resulting token and second factor, together with the stored
 * operation id, to FinalizarGestionUsuarioCeca; an accepted signature leads to the confirmation
 * screen and any other state to the error screen. Signing therefore depends on responseIniciar
 * having been set by a completed initialization.
 */
using System;
using System.Threading.Tasks;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Models.Jaltatix;
using TorteZa.Core.Services;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Auditoria;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.GestionUsuario;
using TorteZa.Core.Presenters;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using Microsoft.Extensions.Logging;

namespace TorteZa.Core.ViewModels;

public class BizumGestionarClaveBizumFirmaViewModel : BaseReturnableWizardViewModel<BizumGestionarClaveBizumFirmaViewModelArgs>
{
    /// <summary>
    /// Set by InicializarOperacion and read by both signing outcomes: its IdOperacion, converted to
    /// a string, is the OperacionId of every FinalizarOperacionRequest built later.
    /// </summary>
    IniciarOperacionResponse responseIniciar;

    /// <summary>
    /// Stays null until a non-error start response arrives, and CanExecuteFirmarCommand returns
    /// false while it is null.
    /// </summary>
    private FirmaIdentidadViewModel _firma;
    private IMvxAsyncCommand _firmarCommand;
    private IMvxCommand visualizarClaveFirmaCommand;
    private IMvxCommand visualizarClaveSMSCommand;
    /// <summary>
    /// Show/hide flags for the signing key and SMS code fields; the two Visualizar commands flip
    /// them.
    /// </summary>
    private bool claveFirmaVisible;
    private bool claveSMSVisible;
    private IMvxAsyncCommand reenviarSMSCommand;
    private IMvxAsyncCommand _CancelarCommand;

    protected override bool IsNonReturnableCheckpoint => true;
    public override bool UsarAspaParaCancelar => true;
    
    public BizumGestionarClaveBizumFirmaViewModel()
    {
    }

    public async override Task Initialize()
    {
        // base.Initialize runs outside the try, so its exceptions are not handled here; failures
        // from InicializarOperacion go to HandleTalvotixError with navigateBack set.
        await base.Initialize();
        try
        {
            IsBusy = true;

            Title = GetLocalizedText(nameof(Title));
            await InicializarOperacion();
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex, navigateBack: true, nombreOperacion: "Client Operation");
        }
        finally { IsBusy = false; }
    }

    public FirmaIdentidadViewModel Firma
    {
        get => _firma;
        set => SetProperty(ref _firma, value);
    }

    /// <summary>
    /// InicializarOperacion assigns this same instance to Firma.FirmarCommand, so the signing
    /// view's button runs ExecuteFirmarCommand in this class.
    /// </summary>
    public IMvxAsyncCommand FirmarCommand => _firmarCommand ??= new MvxAsyncCommand(
        async () => { await ExecuteFirmarCommand(); },
        () => CanExecuteFirmarCommand());

    private async Task ExecuteFirmarCommand()
    {
        try
        {
          
            IsBusy = true;

            OperacionFirmaFinalizar operacionFirmaFinalizar = await Firma.Firmar();

            // Firmar can return null; in that case nothing is finalized and only IsBusy is
            // cleared.
            if (operacionFirmaFinalizar != null)
            {
                await OnFinalizarFirmarOk(operacionFirmaFinalizar);
            }
            
        }
        catch (FirmaIdentidadException exFirma)
        {
            // The exception carries an OperacionFirmaFinalizar, and its error code, text, second
            // factor and token are still sent to FinalizarGestionUsuarioCeca, which closes the
            // operation with the failure data.
            _log.LogDebug($"Error firmando {exFirma.Message}");
            var gestionUserBizumManager = Mvx.IoCProvider.Resolve<IGestionUsuarioManager>();
            var request = new FinalizarOperacionRequest
            {
                ErrorCode = exFirma.OperacionFirmaFinalizar.ErrorCode,
                ErrorText = exFirma.OperacionFirmaFinalizar.ErrorText,
                OperacionId = responseIniciar.IdOperacion.ToString(),
                SegundoFactor = exFirma.OperacionFirmaFinalizar.SegundoFactor,
                Token = exFirma.OperacionFirmaFinalizar.FirmaToken
            };
            // The finalize call is passed as a delegate, so Firma decides when it runs; Title goes
            // along with it.
            await Firma.OnFinalizarFirmarError(() => gestionUserBizumManager.FinalizarGestionUsuarioCeca(request),
                Title);
            var eventoManager = Mvx.IoCProvider.Resolve<IEventoManager>();
            eventoManager.RegistrarEvento(EventoAuditoriaEnum.ErrorLogin,
                null).LogExceptions();
        }
        catch (Exception ex)
        {
            // Other exceptions go to the generic handler without navigateBack, which leaves the
            // user on this screen.
            await HandleTalvotixError(ex, nombreOperacion: "Client Operation");
        }
        finally
        {
            IsBusy = false;
        }
    }

    private bool CanExecuteFirmarCommand() => Firma != null && Firma.CanExecuteFirmar();

    public async Task InicializarOperacion()
    {
        var gestionUserBizumManager = Mvx.IoCProvider.Resolve<IGestionUsuarioManager>();
        // The mobile number fills both Movil and the single alias, which is typed Movil and marked
        // verified. Pin is null when no arguments were passed. A null PerfilBizum or CuentaUsuario
        // throws here, and the exception reaches the catch in Initialize.
        var request = new IniciarGestionUsuarioCecaRequest()
        {
            TipoOperacionCeca = TipoOperacionCeca.BizumUsuarioRecuperarEcheckout,
            Movil = App.Usuario.PerfilBizum.Movil,
            AliasUsuario = new[]
            {
                new AliasUsuarioDto
                {
                    TipoAlias = TipoAlias.Movil,
                    ValorAlias = App.Usuario.PerfilBizum.Movil,
                    ValidezAliasVerificada = true
                }
            },
            Iban = App.Usuario.PerfilBizum.CuentaUsuario.Iban,
            Pin = InputParameter?.Pin,
            SessionId = App.Usuario.PerfilBizum.CecaSesionId
        };

        var operacionFirma = await gestionUserBizumManager.IniciarGestionUsuarioCeca(request);
        responseIniciar = operacionFirma;

        // On error the method shows the server's Mensaje and returns early, so Firma stays null
        // and FirmarCommand stays disabled.
        if (responseIniciar.Error)
        {
            var nextArgs = new BizumGestionarClaveBizumErrorViewModelArgs()
            {
                MensajeError = responseIniciar.Mensaje
            };
            await _navigationService.Navigate<BizumGestionarClaveBizumErrorViewModel, BizumGestionarClaveBizumErrorViewModelArgs>(
                nextArgs);
            return;
        }

        // Error is always false at this point, because the error case has already returned.
        var operacionFirmaIniciar = new OperacionFirmaIniciar()
        {
            Error = responseIniciar.Error,
            Mensaje = responseIniciar.Mensaje,
            UrlFirma = responseIniciar.UrlFirma
        };

        Firma = FirmaIdentidadViewModel.GetInstance(operacionFirmaIniciar, GetLocalizedText("Continuar"),
            GetLocalizedText("Firma"));
        // Both commands are wired in before InicializarFirma runs, so the signing view uses this
        // class's handlers from the start.
        Firma.FirmarCommand = FirmarCommand;
        Firma.ReenviarSMSCommand = ReenviarSMSCommand;
        await Firma.InicializarFirma();
    }

    public async Task OnFinalizarFirmarOk(OperacionFirmaFinalizar operacionFirmaFinalizar)
    {
        try
        {
            var gestionUserBizumManager = Mvx.IoCProvider.Resolve<IGestionUsuarioManager>();
            var request = new FinalizarOperacionRequest()
            {
                ErrorCode = operacionFirmaFinalizar.ErrorCode,
                ErrorText = operacionFirmaFinalizar.ErrorText,
                OperacionId = responseIniciar.IdOperacion.ToString(),
                SegundoFactor = operacionFirmaFinalizar.SegundoFactor,
                Token = operacionFirmaFinalizar.FirmaToken
            };
            var operacionFinalizar = await gestionUserBizumManager.FinalizarGestionUsuarioCeca(request);

            var eventoManager = Mvx.IoCProvider.Resolve<IEventoManager>();
            eventoManager.RegistrarEvento(EventoAuditoriaEnum.ErrorLogin,
                null).LogExceptions();

            // Only EstadoFirma.Aceptada leads to confirmation; every other state shows the error
            // screen with operacionFinalizar.Mensaje.
            if (operacionFinalizar.EstadoFirma == EstadoFirma.Aceptada)
            {
                
                try
                {
                    // After acceptance the Bizum user data is queried again. A null result, a
                    // Rejected result or any exception sets TieneC2Er to true, and navigation to
                    // confirmation happens in every case. Nothing here sets the flag back to
                    // false.
                    var datosUsuario =
                        await Mvx.IoCProvider.Resolve<IGestionUsuarioManager>().ConsultarDatosUsuarioBizum();
                    if (datosUsuario == null || datosUsuario.Rejected)
                    {
                        App.Usuario.PerfilBizum.TieneC2Er=true;
                    }
                }
                catch (Exception)
                {
                    App.Usuario.PerfilBizum.TieneC2Er = true;
                }

                await _navigationService.Navigate<BizumGestionarClaveBizumConfirmacionViewModel>();
            }
            else
            {
                var nextArgs = new BizumGestionarClaveBizumErrorViewModelArgs()
                {
                    MensajeError = operacionFinalizar.Mensaje
                };
                await _navigationService.Navigate<BizumGestionarClaveBizumErrorViewModel, BizumGestionarClaveBizumErrorViewModelArgs>(
                    nextArgs);
            }
        }
        catch (Exception ex)
        {
            // Exceptions from finalizing or navigating are handled here, so they never reach the
            // catch blocks of ExecuteFirmarCommand.
            await HandleTalvotixError(ex, nombreOperacion: "Client Operation");
        }
    }

    /// <summary>
    /// Created lazily on first access and then reused.
    /// </summary>
    public IMvxCommand VisualizarClaveFirmaCommand => visualizarClaveFirmaCommand ??
                                                      (visualizarClaveFirmaCommand =
                                                          new MvxCommand(ExecuteVisualizarClaveFirmaCommand));

    private void ExecuteVisualizarClaveFirmaCommand()
    {
        ClaveFirmaVisible = !ClaveFirmaVisible;
    }

    public IMvxCommand VisualizarClaveSMSCommand => visualizarClaveSMSCommand ??
                                                    (visualizarClaveSMSCommand =
                                                        new MvxCommand(ExecuteVisualizarClaveSMSCommand));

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

    public IMvxAsyncCommand ReenviarSMSCommand => reenviarSMSCommand ?? (reenviarSMSCommand =
        new MvxAsyncCommand(async () => { await ExecuteReenviarSMSCommand(); }));

    private async Task ExecuteReenviarSMSCommand()
    {
        try
        {
            IsBusy = true;
            await Task.Delay(100);

            // The typed SMS code is cleared only after the resend succeeds; if ReenviarSMS throws,
            // ClaveSms keeps its value.
            await Firma.ReenviarSMS();
            Firma.ClaveSms = string.Empty;
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex, nombreOperacion: "Client Operation");
        }
        finally
        {
            IsBusy = false;
        }
    }

    public IMvxAsyncCommand CancelarCommand => _CancelarCommand ??= new MvxAsyncCommand(
        async () => { await ExecuteCancelarCommand(); },
        () => CanExecuteCancelarCommand());

    /// <summary>
    /// Cancelling delegates to the base back navigation, and CanExecuteCancelarCommand always
    /// allows it.
    /// </summary>
    private async Task ExecuteCancelarCommand()
    {
        try
        {
            await base.OnBackNavigation();
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex, nombreOperacion: "Client Operation");
		}
    }
    
    private bool CanExecuteCancelarCommand() => true;
    
}
