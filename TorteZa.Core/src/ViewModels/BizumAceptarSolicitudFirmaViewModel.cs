/*
 * Drives the signing step for accepting an incoming payment request. Initialize calls
 * InicializarOperacion, which starts the operation through IBizumEntreParticularesManager and
 * stores the response in responseIniciar. On success it builds the FirmaIdentidadViewModel and
 * wires this class's FirmarCommand and SolicitarNuevoSmsCommand into it. When the user signs,
 * ExecuteFirmarCommand either finalizes through OnFinalizarFirmarOk or hands a
 * FirmaIdentidadException back to the signing component with a finalize callback; both paths read
 * the operation id from responseIniciar, so the start must have succeeded first. A confirmed
 * cancel finalizes with a manual-cancel error code before closing the wizard.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.BizumEntrePersonas;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Models.Jaltatix;
using TorteZa.Core.Models.Jaltatix.Firma;
using TorteZa.Core.Presenters;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Plugin.JsonLocalization;
using OmnicanalidadEstadoFirma = Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.EstadoFirma;

namespace TorteZa.Core.ViewModels;

public class BizumAceptarSolicitudFirmaViewModel : BaseReturnableWizardViewModel<BizumAceptarSolicitudFirmaViewModelArgs>
{
    /// <summary>
    /// Response of the start call; its IdOperacion feeds the finalize requests and the confirmation
    /// arguments, while the cancel path reads Firma.IdOperacion instead.
    /// </summary>
    private IniciarOperacionResponse responseIniciar;
    private FirmaIdentidadViewModel _firma;
    private bool claveSMSVisible;    
    private IMvxAsyncCommand _firmarCommand;
    private IMvxCommand visualizarClaveSMSCommand;
    /// <summary>
    /// True only while ExecuteFirmarCommand runs; it is separate from IsBusy, which the start,
    /// finalize and SMS-resend steps toggle.
    /// </summary>
    private bool _procesando;
    private IMvxAsyncCommand _solicitarNuevoSmsCommand;
    private IMvxAsyncCommand _CancelarCommand;

    protected override bool IsNonReturnableCheckpoint => false;

    public override bool UsarAspaParaCancelar => true;

    public BizumAceptarSolicitudFirmaViewModel()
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
            await HandleTalvotixError(ex, true, "Client Operation");
        }
        finally
        {
            IsBusy = false;
        }
    }

    private async Task InicializarOperacion()
    {
        var _bizumEntrePersonasManager = Mvx.IoCProvider.Resolve<IBizumEntreParticularesManager>();
        // The request sets TipoPago R2P with EsSolicitudDePago, has one beneficiary built from the
        // movement's counterpart, and fills both Concepto and Informacion from the movement's
        // concept. The amount is sent as a positive value, e.g. an AmountValue of -12.50 becomes
        // 12.50; IbanOrdenante is null when PerfilBizum.CuentaUsuario is null.
        var request = new IniciarOperacionEnvioPagoBizumRequest
        {
            Beneficiarios = GetBeneficiariosFirma(InputParameter.Movimiento),
            Concepto = InputParameter.Movimiento.Concepto,
            IbanOrdenante = App.Usuario.PerfilBizum.CuentaUsuario?.Iban,
            Importe = Math.Abs(Convert.ToDecimal(InputParameter.Movimiento.Amount.AmountValue)),
            Informacion = InputParameter.Movimiento.Concepto,
            MovilOrdenante = App.Usuario.PerfilBizum.Movil,
            NifOrdenante = App.Usuario.NIF,
            NombreOrdenante = App.Usuario.NombreCompleto,
            TipoPago = PagoType.R2P,
            SessionId = App.Usuario.PerfilBizum.CecaSesionId,
            EsSolicitudDePago = true
        };

        var responseIniciar = await _bizumEntrePersonasManager.IniciarOperacionPagoBizum(request);
        this.responseIniciar = responseIniciar;

        // Navigation to the error screen ends this method. The signing component is only built
        // from a successful response.
        if (responseIniciar.Error)
        {
            await _navigationService.Navigate<BizumAceptarSolicitudErrorViewModel, BizumAceptarSolicitudErrorViewModelArgs>(new BizumAceptarSolicitudErrorViewModelArgs
            {
                MensajeError = GetLocalizedText("MensajeError")
            });
            return;
        }

        // Copies only the fields the signing component needs; Error is always false here because
        // the error case returned above.
        OperacionFirmaIniciar operacionFirma = new OperacionFirmaIniciar
        {
            Error = responseIniciar.Error,
            Mensaje = responseIniciar.Mensaje,
            UrlFirma = responseIniciar.UrlFirma,
            IdOperacion = responseIniciar.IdOperacion
        };

        // The localized button and title texts go to GetInstance, and both commands are assigned
        // before InicializarFirma runs.
        Firma = FirmaIdentidadViewModel.GetInstance(operacionFirma, GetLocalizedText("Continuar"), GetLocalizedText("Firma"));
        Firma.FirmarCommand = FirmarCommand;
        Firma.ReenviarSMSCommand = SolicitarNuevoSmsCommand;
        await Firma.InicializarFirma();
    }

    /// <summary>
    /// Returns a one-element list for the movement's counterpart: IdTransaccion is left null, the
    /// end-to-end id and assigned reference come from the movement, and UsuarioActivo is forced to
    /// true.
    /// </summary>
    private List<BeneficiarioEnvioPagoBizum> GetBeneficiariosFirma(BizumMovimientoViewModel movimiento)
    {
        var beneficiarios = new List<BeneficiarioEnvioPagoBizum>();

        var beneficiario = new BeneficiarioEnvioPagoBizum
        {
            Nombre = movimiento.ContraparteNombreBizum,
            Movil = movimiento.ContraparteTelefonoBizum,
            IdTransaccion = null,
            IdTransaccionExtremoAExtremo = movimiento.IdTransaccionExtremoAExtremo,
            ReferenciaOperacionAsignada = movimiento.ReferenciaOperacionAsignada,
            UsuarioActivo = true
        };

        beneficiarios.Add(beneficiario);

        return beneficiarios;
    }

    /// <summary>
    /// Sends the signed result (token, second factor, error code and text) as the finalize request
    /// for responseIniciar's operation. Only EstadoFirma Firmado leads to the confirmation screen;
    /// any other state goes to the error screen, which shows the response's Mensaje when it is
    /// non-empty and the localized MensajeError otherwise. Exceptions go to HandleTalvotixError,
    /// and IsBusy is cleared in every case.
    /// </summary>
    public async Task OnFinalizarFirmarOk(OperacionFirmaFinalizar operacionFirmaFinalizar)
    {
        try
        {
            IsBusy = true;
            var _bizumEntrePersonasManager = Mvx.IoCProvider.Resolve<IBizumEntreParticularesManager>();
            var request = new FinalizarOperacionRequest
            {
                ErrorCode = operacionFirmaFinalizar.ErrorCode,
                ErrorText = operacionFirmaFinalizar.ErrorText,
                OperacionId = responseIniciar.IdOperacion.ToString(),
                SegundoFactor = operacionFirmaFinalizar.SegundoFactor,
                Token = operacionFirmaFinalizar.FirmaToken
            };
            // Passed with its original sign, unlike the start request, which used the absolute
            // value.
            var _importe = Convert.ToDecimal(InputParameter.Movimiento.Amount.AmountValue);

            var responseFinalizar = await _bizumEntrePersonasManager.FinalizarOperacionPagoBizum(request, _importe);

            if (responseFinalizar.EstadoFirma == OmnicanalidadEstadoFirma.Firmado)
            {
                // Replaces the movement's amount with its absolute value before it is passed on,
                // e.g. -25 becomes 25 in the same currency; this changes the movement object held
                // in InputParameter.
                InputParameter.Movimiento.Amount = new AmountViewModel(Math.Abs(InputParameter.Movimiento.Amount.AmountValue),InputParameter.Movimiento.Amount.Currency);
                await _navigationService.Navigate<BizumAceptarSolicitudConfirmacionViewModel, BizumAceptarSolicitudConfirmacionViewModelArgs>(
                    new BizumAceptarSolicitudConfirmacionViewModelArgs
                    {
                        Movimiento = InputParameter?.Movimiento,
                        IdOperacion = responseIniciar.IdOperacion,
                    });
            }
            else
            {
                await _navigationService.Navigate<BizumAceptarSolicitudErrorViewModel, BizumAceptarSolicitudErrorViewModelArgs>(new BizumAceptarSolicitudErrorViewModelArgs
                {
                    MensajeError = !string.IsNullOrEmpty(responseFinalizar?.Mensaje) ? responseFinalizar.Mensaje : GetLocalizedText("MensajeError")
                });
            }
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex, false, "Client Operation");
        }
        finally
        {
            IsBusy = false;
        }
    }

    public FirmaIdentidadViewModel Firma
    {
        get { return _firma; }
        set { SetProperty(ref _firma, value); }
    }

    public bool ClaveSMSVisible
    {
        get { return claveSMSVisible; }
        set { SetProperty(ref claveSMSVisible, value); }
    }

    /// <summary>
    /// Built once and cached, so the instance assigned to Firma.FirmarCommand in
    /// InicializarOperacion is the one this getter keeps returning; it can execute only when
    /// CanExecuteFirmarCommand is true.
    /// </summary>
    public IMvxAsyncCommand FirmarCommand
    {
        get
        {
            _firmarCommand = _firmarCommand ?? new MvxAsyncCommand(
                async () =>
                {
                    await ExecuteFirmarCommand();
                }, () => CanExecuteFirmarCommand());
            return _firmarCommand;
        }
    }

    /// <summary>
    /// Asks Firma to sign. A null result means signing did not complete, and nothing else happens.
    /// A FirmaIdentidadException carries the finalize data; this data becomes a
    /// FinalizarOperacionRequest, and the finalize call is passed to Firma.OnFinalizarFirmarError
    /// as a callback together with Title. Procesando is reset in finally, even after the early
    /// return.
    /// </summary>
    async Task ExecuteFirmarCommand()
    {
        try
        {
            Procesando = true;

            OperacionFirmaFinalizar respuesta = await Firma.Firmar();

            //Se cumplio la Firma
            if (respuesta != null)
            {
               await OnFinalizarFirmarOk(respuesta);
            }
        }
        catch (FirmaIdentidadException ex)
        {
            var _bizumManager = Mvx.IoCProvider.Resolve<IBizumEntreParticularesManager>();
            var request = new FinalizarOperacionRequest
            {
                ErrorCode = ex.OperacionFirmaFinalizar.ErrorCode,
                ErrorText = ex.OperacionFirmaFinalizar.ErrorText,
                OperacionId = responseIniciar.IdOperacion.ToString(),
                SegundoFactor = ex.OperacionFirmaFinalizar.SegundoFactor,
                Token = ex.OperacionFirmaFinalizar.FirmaToken
            };
            var _importe = Convert.ToDecimal(InputParameter.Movimiento.Amount.AmountValue);

            await Firma.OnFinalizarFirmarError(async () => {
                await _bizumManager.FinalizarOperacionPagoBizum(request, _importe); }, Title);
            return;
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex, false, "Client Operation");
        }
        finally
        {
            Procesando = false;
        }
    }

    /// <summary>
    /// Reports false until InicializarOperacion has built Firma, so after a failed start this stays
    /// false.
    /// </summary>
    bool CanExecuteFirmarCommand()
    {
        return Firma != null && Firma.CanExecuteFirmar();
    }

    public IMvxCommand VisualizarClaveSMSCommand
    {
        get
        {
            visualizarClaveSMSCommand = visualizarClaveSMSCommand ??
                                        new MvxCommand(ExecuteVisualizarClaveSMSCommand);
            return visualizarClaveSMSCommand;
        }
    }

    void ExecuteVisualizarClaveSMSCommand()
    {
        ClaveSMSVisible = !ClaveSMSVisible;
    }

    public bool Procesando
    {
        get { return _procesando; }
        set { SetProperty(ref _procesando, value); }
    }

    public IMvxAsyncCommand SolicitarNuevoSmsCommand
    {
        get
        {
            _solicitarNuevoSmsCommand = _solicitarNuevoSmsCommand ?? new MvxAsyncCommand(
                async () =>
                {
                    await ExecuteSolicitarNuevoSmsCommand();
                });
            return _solicitarNuevoSmsCommand;
        }
    }

    /// <summary>
    /// Resends the SMS through Firma and then empties Firma.ClaveSms, which discards any code typed
    /// before the resend. Failures go to HandleTalvotixError, and IsBusy is cleared in every case.
    /// </summary>
    async Task ExecuteSolicitarNuevoSmsCommand()
    {
        try
        {
            IsBusy = true;
            await Task.Delay(100);
            await Firma.ReenviarSMS();
            Firma.ClaveSms = string.Empty;
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex, false, "Client Operation");
        }
        finally
        {
            IsBusy = false;
        }
    }

    public IMvxAsyncCommand CancelarCommand
    {
        get
        {
            _CancelarCommand = _CancelarCommand ?? new MvxAsyncCommand(
                async () =>
                {
                    await CancelarExecute();
                });
            return _CancelarCommand;
        }
    }

    /// <summary>
    /// Closes the wizard without a confirmation prompt and without a finalize request; the close
    /// sits in finally, so it runs even if the try block throws.
    /// </summary>
    private async Task CancelarExecute()
    {
        try
        {

        }
        finally
        {
            await _navigationService.ChangePresentation(new CloseWizardPresentationHint(false));
        }
    }

    /// <summary>
    /// Back navigation skips both the confirmation prompt and the cancel request that
    /// OnCancelRequested performs.
    /// </summary>
    public override Task OnBackNavigation()
    {
        return CancelarExecute();
    }

    /// <summary>
    /// Returns false when the user declines. On confirmation, if Firma holds an operation id, a
    /// finalize request with FirmaConstants.ErrorFirmaCanceladaManualmente is sent; any exception
    /// from it is swallowed so that the close still happens. The result of closing is returned. If
    /// Firma was never built, Firma?.IdOperacion is null and only the close happens.
    /// </summary>
    public override async Task<bool> OnCancelRequested()
    {
        if (await RequestCancelConfirmationFromUser(
            GetLocalizedSharedText("WizardCancelMessage"),
            GetLocalizedSharedText("WizardCancelTitle"),
            GetLocalizedSharedText("WizardCancelYes"),
            GetLocalizedSharedText("WizardCancelNo")))
        {
            if (!string.IsNullOrWhiteSpace(Firma?.IdOperacion))
            {
                try
                {
                    var request = new FinalizarOperacionRequest
                    {
                        ErrorCode = FirmaConstants.ErrorFirmaCanceladaManualmente,
                        OperacionId = Firma.IdOperacion
                    };
                    var _bizumEntrePersonasManager = Mvx.IoCProvider.Resolve<IBizumEntreParticularesManager>();
                    await _bizumEntrePersonasManager.FinalizarOperacionPagoBizum(request, Convert.ToDecimal(-InputParameter.Movimiento.Amount.AmountValue));
                }
                catch
                {
                }
            }

            return await _navigationService.ChangePresentation(new CloseWizardPresentationHint(false));
        }
        return false;
    }
}
