/*
 * Drives the signature step of a Bizum QR payment. Initialize starts the operation on the Bizum
 * manager and keeps the response in responseIniciar. It then builds a FirmaIdentidadViewModel from
 * that response and wires this class's sign and resend-SMS commands into it. Signing calls
 * Firma.Firmar. A result finalises the operation with the stored operation id and amount, then
 * navigates to confirmation or error. A FirmaIdentidadException finalises through Firma's error
 * path instead. Initialize must finish before signing, because both finalise paths read
 * responseIniciar and Firma.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Models.Jaltatix;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using Microsoft.Extensions.Logging;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using MvvmCross.Logging;
using MvvmCross.Plugin.Messenger;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.BizumEntrePersonas;

namespace TorteZa.Core.ViewModels
{


    public class BizumQRSolicitudFirmaViewModel : BaseReturnableWizardViewModel<BizumQRSolicitudFirmaViewModelArgs>
    {

        #region attributes

        /// <summary>
        /// Set by InicializarOperacion and read by both finalise paths for IdOperacion. It stays
        /// null until the start call has returned.
        /// </summary>
        IniciarOperacionResponse responseIniciar;

        #endregion attributes

        #region Constants

        #endregion Constants


        #region Constructor

        protected override bool IsNonReturnableCheckpoint => true;

        public override bool UsarAspaParaCancelar => true;

        public BizumQRSolicitudFirmaViewModel() : base()
        {
        }

        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");

                // Builds Firma. If the start call reports an error, this navigates to the error
                // screen and Firma stays null, which keeps FirmarCommand reporting not executable.
                await InicializarOperacion();
            }
            catch (Exception e)
            {
                // A throwing start call lands here and navigates back, so the user leaves the
                // signature screen.
                await HandleTalvotixError(e, navigateBack: true);
            }
            finally
            {
                IsBusy = false;
            }
        }
        #endregion Constructor

        #region Propiedades


        FirmaIdentidadViewModel _firma;
        public FirmaIdentidadViewModel Firma
        {
            get { return _firma; }
            set
            {
                SetProperty(ref _firma, value);
            }
        }

        private IMvxAsyncCommand _firmarCommand;
        public IMvxAsyncCommand FirmarCommand => _firmarCommand ?? (_firmarCommand = new MvxAsyncCommand(async () => await ExecuteFirmarCommand(), () => CanExecuteFirmarCommand()));
        private async Task ExecuteFirmarCommand()
        {
            try
            {
                IsBusy = true;

                // A null result finalises nothing; only IsBusy is reset in the finally.
                OperacionFirmaFinalizar result = await Firma.Firmar();

                if (result != null)
                {
                    await OnFinalizarFirmarOk(result);
                }

            }
            catch (FirmaIdentidadException e)
            {


                _log.LogDebug("Error firmando " + e.Message);

                // The manager is resolved from the IoC container on each use, not held in a field.
                IBizumEntreParticularesManager _bizumManager = Mvx.IoCProvider.Resolve<IBizumEntreParticularesManager>();

                // A signing failure is still reported to the server. The request takes the error
                // code, text, second factor and token from the exception's finalise data, together
                // with the stored operation id.
                FinalizarOperacionRequest request = new FinalizarOperacionRequest()
                {
                    ErrorCode = e.OperacionFirmaFinalizar.ErrorCode,
                    ErrorText = e.OperacionFirmaFinalizar.ErrorText,
                    OperacionId = responseIniciar.IdOperacion.ToString(),
                    SegundoFactor = e.OperacionFirmaFinalizar.SegundoFactor,
                    Token = e.OperacionFirmaFinalizar.FirmaToken
                };

                decimal _importe = Convert.ToDecimal(InputParameter.DatosOperacion.Amount.AmountValue);

                // OnFinalizarFirmarError receives the finalise call as a delegate, along with the
                // screen title.
                await Firma.OnFinalizarFirmarError(async () => await _bizumManager.FinalizarOperacionPagoBizum(request, _importe), Title);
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
        private bool CanExecuteFirmarCommand()
        {
            // Reports not executable while Firma is null, so signing depends on
            // InicializarOperacion having completed successfully.
            return Firma != null && Firma.CanExecuteFirmar();
        }

        private async Task InicializarOperacion()
        {
            IBizumEntreParticularesManager _bizumManager = Mvx.IoCProvider.Resolve<IBizumEntreParticularesManager>();

            // Describes a P2P send with one beneficiary and EsSolicitudDePago false. The payer's
            // NIF, name and Bizum session come from the logged-in user. The account, phone,
            // concept, message and amount come from the operation data.
            IniciarOperacionEnvioPagoBizumRequest request = new IniciarOperacionEnvioPagoBizumRequest()
            {
                Beneficiarios = GetBeneficiariosFirma(InputParameter.DatosOperacion),
                Concepto = InputParameter.DatosOperacion.Concepto,
                IbanOrdenante = InputParameter.DatosOperacion.Cuenta,
                Importe = Convert.ToDecimal(InputParameter.DatosOperacion.Amount.AmountValue),
                Informacion = InputParameter.DatosOperacion.Mensaje,
                MovilOrdenante = InputParameter.DatosOperacion.TelefonoOrdenante,
                NifOrdenante = App.Usuario.NIF,
                NombreOrdenante = App.Usuario.NombreCompleto,
                TipoPago = PagoType.P2P,
                SessionId = App.Usuario.PerfilBizum.CecaSesionId,
                EsSolicitudDePago = false
            };

            responseIniciar = await _bizumManager.IniciarOperacionPagoBizum(request);

            // When the start call fails, the error screen is opened and the method returns, so
            // no Firma is built from the failed response.
            if (responseIniciar.Error)
            {
                BizumQRSolicitudErrorViewModelArgs args = new BizumQRSolicitudErrorViewModelArgs();
                // A fixed message is passed, so the error screen shows it instead of its localized
                // default.
                args.MensajeError = "Se ha producido un error. Por favor, vuelva a intentarlo mas tarde";
                await _navigationService.Navigate<BizumQRSolicitudErrorViewModel, BizumQRSolicitudErrorViewModelArgs>(args);
                return;
            }

            // Error is copied from the response, but it is false here because a true value has
            // already returned above.
            OperacionFirmaIniciar operacionFirmaIniciar = new OperacionFirmaIniciar()
            {
                Error = responseIniciar.Error,
                Mensaje = responseIniciar.Mensaje,
                UrlFirma = responseIniciar.UrlFirma
            };

            // GetInstance receives the start data and the localized "Continuar" and "Firma" texts.
            Firma = FirmaIdentidadViewModel.GetInstance(operacionFirmaIniciar, GetLocalizedText("Continuar"), GetLocalizedText("Firma"));
            // Hands Firma this class's commands, so the buttons inside Firma run
            // ExecuteFirmarCommand and ExecuteReenviarSMSCommand here.
            Firma.FirmarCommand = FirmarCommand;
            Firma.ReenviarSMSCommand = ReenviarSMSCommand;
            await Firma.InicializarFirma();
        }

        /// <summary>
        /// Returns a one-element list built from the movement's counterpart name, phone and
        /// references. IdTransaccion is left null and the beneficiary is flagged active.
        /// </summary>
        private List<BeneficiarioEnvioPagoBizum> GetBeneficiariosFirma(BizumMovimientoViewModel movimiento)
        {
            List<BeneficiarioEnvioPagoBizum> beneficiarios = new List<BeneficiarioEnvioPagoBizum>();
            BeneficiarioEnvioPagoBizum beneficiario = new BeneficiarioEnvioPagoBizum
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
        /// Finalises a successful signature. Only EstadoFirma.Firmado leads to confirmation; any
        /// other state shows the server message, or the generic text when that message is empty.
        /// </summary>
        public async Task OnFinalizarFirmarOk(OperacionFirmaFinalizar operacionFirmaFinalizar)
        {
            try
            {
                IBizumEntreParticularesManager _bizumManager = Mvx.IoCProvider.Resolve<IBizumEntreParticularesManager>();

                FinalizarOperacionRequest request = new FinalizarOperacionRequest()
                {

                    ErrorCode = operacionFirmaFinalizar.ErrorCode,
                    ErrorText = operacionFirmaFinalizar.ErrorText,
                    OperacionId = responseIniciar.IdOperacion.ToString(),
                    SegundoFactor = operacionFirmaFinalizar.SegundoFactor,
                    Token = operacionFirmaFinalizar.FirmaToken
                };

                decimal _importe = Convert.ToDecimal(InputParameter.DatosOperacion.Amount.AmountValue);
                // An exception from this call, or from reading responseIniciar or the amount, goes
                // to HandleTalvotixError and no navigation takes place.
                FinalizarOperacionEnvioPagoBizumResponse responseFinalizar = await _bizumManager.FinalizarOperacionPagoBizum(request, _importe);



                if (responseFinalizar.EstadoFirma == EstadoFirma.Firmado)
                {
                    //Navigate to confirmacion
                    BizumQRSolicitudConfirmacionViewModelArgs args = new BizumQRSolicitudConfirmacionViewModelArgs();
                    // Confirmation receives the same operation data and reference that this screen
                    // was given.
                    args.DatosOperacion = InputParameter?.DatosOperacion;
                    args.Referencia = InputParameter?.Referencia;

                    await _navigationService.Navigate<BizumQRSolicitudConfirmacionViewModel, BizumQRSolicitudConfirmacionViewModelArgs>(args);
                    return;
                }
                else
                {
                    //Navigate to error
                    BizumQRSolicitudErrorViewModelArgs args = new BizumQRSolicitudErrorViewModelArgs();
                    args.MensajeError = !string.IsNullOrEmpty(responseFinalizar?.Mensaje) ? responseFinalizar.Mensaje : "Se ha producido un error. Por favor, vuelva a intentarlo mas tarde";

                    await _navigationService.Navigate<BizumQRSolicitudErrorViewModel, BizumQRSolicitudErrorViewModelArgs>(args);
                }

            }
            catch (Exception e)
            {
                await HandleTalvotixError(e);
            }
        }

        private IMvxCommand visualizarClaveFirmaCommand;
        public IMvxCommand VisualizarClaveFirmaCommand => visualizarClaveFirmaCommand ?? (visualizarClaveFirmaCommand = new MvxCommand(ExecuteVisualizarClaveFirmaCommand));


        private void ExecuteVisualizarClaveFirmaCommand()
        {
            // Each call flips the visibility of the signature key. The command has no can-execute
            // check.
            ClaveFirmaVisible = !ClaveFirmaVisible;
        }


        private IMvxCommand visualizarClaveSMSCommand;
        public IMvxCommand VisualizarClaveSMSCommand => visualizarClaveSMSCommand ?? (visualizarClaveSMSCommand = new MvxCommand(ExecuteVisualizarClaveSMSCommand));


        private void ExecuteVisualizarClaveSMSCommand()
        {
            // Same toggle, applied to the SMS code.
            ClaveSMSVisible = !ClaveSMSVisible;
        }

        /// <summary>
        /// Both keys start hidden until their toggle commands flip them.
        /// </summary>
        private bool claveFirmaVisible = false;

        public bool ClaveFirmaVisible
        {
            get
            {
                return claveFirmaVisible;
            }

            set
            {
                SetProperty(ref claveFirmaVisible, value);
            }
        }

        private bool claveSMSVisible = false;

        public bool ClaveSMSVisible
        {
            get
            {
                return claveSMSVisible;
            }

            set
            {
                SetProperty(ref claveSMSVisible, value);
            }
        }

        private IMvxAsyncCommand reenviarSMSCommand;
        public IMvxAsyncCommand ReenviarSMSCommand => reenviarSMSCommand ?? (reenviarSMSCommand = new MvxAsyncCommand(ExecuteReenviarSMSCommand));
        private async Task ExecuteReenviarSMSCommand()
        {
            try
            {
                IsBusy = true;

                // Waits 100 ms with IsBusy already set before the resend call.
                await Task.Delay(100);

                await Firma.ReenviarSMS();


                // The entered SMS code is cleared only after a successful resend. If ReenviarSMS
                // throws, the old code stays.
                Firma.ClaveSms = string.Empty;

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

        private IMvxAsyncCommand _CancelarCommand;
        public IMvxAsyncCommand CancelarCommand => _CancelarCommand ?? (_CancelarCommand = new MvxAsyncCommand(async () => await ExecuteCancelarCommand(), () => CanExecuteCancelarCommand()));
        private async Task ExecuteCancelarCommand()
        {
            try
            {
                // Cancel uses the base back navigation, not the root reset that the error screen
                // uses.
                await base.OnBackNavigation();
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e);
            }
        }
        private bool CanExecuteCancelarCommand()
        {
            return true;
        }
        #endregion Propiedades

    }
}
