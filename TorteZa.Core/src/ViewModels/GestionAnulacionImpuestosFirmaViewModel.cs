/*
 * Runs the signature step of the cancellation flow. Initialize calls InicializarOperacion, which
 * starts a cancellation of the original operation and keeps the response in responseIniciarFirma.
 * If that response reports an error it opens the error screen. Otherwise it builds the
 * FirmaIdentidadViewModel, plugs this screen's sign and resend-SMS commands into it and starts it.
 * FirmarCommand asks Firma to sign. A result goes to OnFinalizarFirmarOk, which finishes the
 * cancellation with the id from responseIniciarFirma and opens the confirmation or error screen,
 * and a FirmaIdentidadException hands the finishing call to Firma. Success and failure are
 * recorded through TrackState, and both finishing paths depend on responseIniciarFirma being set.
 */
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Managers;
using TorteZa.Core.Models;
using TorteZa.Core.Models.Jaltatix;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using TorteZa.Core.Services.AdobeAnalyticsService;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Impuestos;
using MvvmCross;
using MvvmCross.Commands;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    public class GestionAnulacionImpuestosFirmaViewModel : BaseReturnableWizardViewModel<GestionAnulacionImpuestosFirmaViewModelArgs>
    {
        /// <summary>
        /// Set by InicializarOperacion, and read by both finishing paths for IdOperacionAnulacion,
        /// so a sign attempt before it is set has no id to send.
        /// </summary>
        private IniciarAnulacionPagoTasasTributosRecibosResponse responseIniciarFirma;
        public GestionAnulacionImpuestosFirmaViewModel()
        {

        }

        protected override bool IsNonReturnableCheckpoint => true;

        public override bool UsarAspaParaCancelar => true;

        #region Init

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

        #endregion

        
        private FirmaIdentidadViewModel _firma;
        public FirmaIdentidadViewModel Firma
        {
            get => _firma;
            set => SetProperty(ref _firma, value);
        }
        #region FIRMAR

        private IMvxAsyncCommand _firmarCommand;
        /// <summary>
        /// Built on first read and cached, and it is also handed to Firma, so the view and Firma
        /// trigger the same command.
        /// </summary>
        public IMvxAsyncCommand FirmarCommand => _firmarCommand ?? (_firmarCommand = new MvxAsyncCommand(async () => { await ExecuteFirmarCommand(); }, () => CanExecuteFirmarCommand()));

        private async Task ExecuteFirmarCommand()
        {
            try
            {
                IsBusy = true;
                // A null result skips the finishing step, and the finally block still clears
                // IsBusy.
                var respuestaOperacionFirmaFinalizar = await Firma.Firmar();
                if (respuestaOperacionFirmaFinalizar != null)
                {
                    await OnFinalizarFirmarOk(respuestaOperacionFirmaFinalizar);
                }
            }
            catch (FirmaIdentidadException ex)
            {
                // The exception carries the sign step's error code, text, second factor and token,
                // and they are packed into the same request shape that OnFinalizarFirmarOk sends.
                var _impuestosManager = Mvx.IoCProvider.Resolve<IImpuestosManager>();
                var request = new FinalizarOperacionRequest()
                {
                    ErrorCode = ex.OperacionFirmaFinalizar.ErrorCode,
                    ErrorText = ex.OperacionFirmaFinalizar.ErrorText,
                    OperacionId = responseIniciarFirma.IdOperacionAnulacion.ToString(),
                    SegundoFactor = ex.OperacionFirmaFinalizar.SegundoFactor,
                    Token = ex.OperacionFirmaFinalizar.FirmaToken,
                };
                // The finishing call is passed to Firma as a callback together with the title, so
                // whether and when it runs is decided by Firma. Returning still runs the finally
                // block.
                await Firma.OnFinalizarFirmarError(async () => { await _impuestosManager.FinalizarAnulacionPagoTasasTributosRecibos(request);}, Title);
                return;
            }
            catch (Exception ex)
            {
                // After the shared handler, the failure is also recorded as an analytics error
                // page built from the exception.
                await HandleTalvotixError(ex, false);
                GestionImpuestosErrorFlat(ex);
            }
            finally
            {
                IsBusy = false;
            }
        }
        private bool CanExecuteFirmarCommand()
        {
            // Comparing to true turns a null Firma into false, so the command stays disabled until
            // InicializarOperacion has created Firma.
            return Firma?.CanExecuteFirmar() == true;
        }
        #endregion

        #region SMS y Claves
        private IMvxCommand visualizarClaveFirmaCommand;
        public IMvxCommand VisualizarClaveFirmaCommand => visualizarClaveFirmaCommand ?? (visualizarClaveFirmaCommand = new MvxCommand(ExecuteVisualizarClaveFirmaCommand));
        private void ExecuteVisualizarClaveFirmaCommand()
        {
            // Each run flips the visibility flag, so a second press hides the key again.
            ClaveFirmaVisible = !ClaveFirmaVisible;
        }

        private IMvxCommand visualizarClaveSMSCommand;
        public IMvxCommand VisualizarClaveSMSCommand => visualizarClaveSMSCommand ?? (visualizarClaveSMSCommand = new MvxCommand(ExecuteVisualizarClaveSMSCommand));
        private void ExecuteVisualizarClaveSMSCommand()
        {
            ClaveSMSVisible = !ClaveSMSVisible;
        }

        private bool claveFirmaVisible;
        public bool ClaveFirmaVisible { get => claveFirmaVisible; set => SetProperty(ref claveFirmaVisible, value); }

        private bool claveSMSVisible;
        public bool ClaveSMSVisible { get => claveSMSVisible; set => SetProperty(ref claveSMSVisible, value); }

        #endregion
        #region InicializarFirma / InicializarOperacionFirma

        public async Task InicializarOperacion()
        {
            var _TraspasosOperacionesManager = Mvx.IoCProvider.Resolve<IImpuestosManager>();
            var cultureInfo = new CultureInfo(Mvx.IoCProvider.Resolve<ILocalizationService>().GetCurrentCulture());
            // The cancellation is started against the original payment's IdOperacion, which the
            // request sends as its parent id.
            var request = new IniciarAnulacionPagoTasasTributosRecibosRequest()
            {
                IdOperacionPadre = InputParameter.DatosImpuestoOperacion.IdOperacion
            };
            responseIniciarFirma = await _TraspasosOperacionesManager.IniciarAnulacionPagoTasasTributosRecibos(request);

            // On an error the method stops before Firma is created, so FirmarCommand stays
            // disabled on this screen.
            if (responseIniciarFirma.Error)
            {
                await _navigationService.Navigate<GestionAnulacionImpuestosErrorViewModel>();
                return;
            }

            // Only the error flag, message and signing URL are passed to the sign component.
            OperacionFirmaIniciar operacionFirmaIniciar = new OperacionFirmaIniciar()
            {
                Error = responseIniciarFirma.Error,
                Mensaje = responseIniciarFirma.Mensaje,
                UrlFirma = responseIniciarFirma.UrlFirma,
            };

            Firma = FirmaIdentidadViewModel.GetInstance(operacionFirmaIniciar, GetLocalizedText("Continuar"), GetLocalizedText("Firma"));
            // Both commands are assigned before InicializarFirma runs, so Firma invokes this
            // screen's handlers from the start.
            Firma.FirmarCommand = FirmarCommand;
            Firma.ReenviarSMSCommand = ReenviarSMSCommand;
            await Firma.InicializarFirma();
        }
        #endregion


        #region OnFinalizarFirmarOk
        /// <summary>
        /// Finishes the cancellation with the sign result and the cancellation id from the start
        /// step, then sends the user to the confirmation screen or the error screen.
        /// </summary>
        public async Task OnFinalizarFirmarOk(OperacionFirmaFinalizar operacionFirmaFinalizar)
        {
            try
            {
                var _TarjetasManager = Mvx.IoCProvider.Resolve<IImpuestosManager>();
                var request = new FinalizarOperacionRequest()
                {
                    ErrorCode = operacionFirmaFinalizar.ErrorCode,
                    ErrorText = operacionFirmaFinalizar.ErrorText,
                    OperacionId = responseIniciarFirma.IdOperacionAnulacion.ToString(),
                    SegundoFactor = operacionFirmaFinalizar.SegundoFactor,
                    Token = operacionFirmaFinalizar.FirmaToken
                };
                FinalizarAnulacionPagoTasasTributosRecibosResponse response = await _TarjetasManager.FinalizarAnulacionPagoTasasTributosRecibos(request);
                // Only the Aceptada state counts as success, and any other state goes to the error
                // screen.
                if (response.EstadoFirma == EstadoFirmaImpuestos.Aceptada)
                {
                    // Private data is deleted through the file service before the confirmation
                    // screen opens.
                    Mvx.IoCProvider.Resolve<IFileService>().DeletePrivateData();
                    GestionAnulacionImpuestosConfirmacionViewModelArgs args = new GestionAnulacionImpuestosConfirmacionViewModelArgs()
                    {
                        DatosImpuestoOperacion = InputParameter?.DatosImpuestoOperacion,
                        Flat = InputParameter?.Flat,
                        IdOperacion = new Guid(responseIniciarFirma.IdOperacionAnulacion),
                    };
                    await _navigationService.Navigate<GestionAnulacionImpuestosConfirmacionViewModel, GestionAnulacionImpuestosConfirmacionViewModelArgs>(args);
                    // The success event is tracked after navigation, using values from Flat that
                    // may be null.
                    GestionImpuestosOperacionOkFlat();
                    return;
                }
                else
                {
                    await _navigationService.Navigate<GestionAnulacionImpuestosErrorViewModel>();
                    // The error is tracked with the ErrorText from the sign step's request, not
                    // with anything from the server response.
                    GestionImpuestosErrorFlat(request?.ErrorText);
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
                GestionImpuestosErrorFlat(ex);
            }
        }
        #endregion

        #region ReenviarSMS

        private IMvxAsyncCommand reenviarSMSCommand;
        public IMvxAsyncCommand ReenviarSMSCommand => reenviarSMSCommand ?? (reenviarSMSCommand = new MvxAsyncCommand(async () => { await ExecuteReenviarSMSCommand(); }));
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
                await HandleTalvotixError(ex, false);
            }
            finally
            {
                IsBusy = false;
            }
        }

        #endregion

        #region DATALAYER

        /// <summary>
        /// Returns null, so this page adds no data layer through this override, and tracking
        /// happens only through the explicit TrackState calls below.
        /// </summary>
        public override Dictionary<string, string> GenerarDataLayer()
        {
            return null;
        }
        /// <summary>
        /// Records the completed cancellation as process step "2" with status "completado", taking
        /// the product name, transaction id, quantity and origin from Flat, which are null when
        /// Flat is missing.
        /// </summary>
        private void GestionImpuestosOperacionOkFlat()
        {
            TrackState(new DataLayerBuilder()
                .WithSubsections("cuentas", "gestion impuestos", "anular impuesto", "2 operacion ok", "", "")

                .WithProductName(InputParameter?.Flat?.ProductName)
                .WithProductType("cuentas")
                .WithProductArea("particulares")
                .WithProductCode("")
                .WithTransactionID(InputParameter?.Flat?.TransactionId)

                .WithProcessStep("2")
                .WithProcessType("operativa cliente")
                .WithProcessName("anular impuesto")
                .WithProcessStatus("completado")
                .WithProcessQuantity(InputParameter?.Flat?.ProcessQuantity)
                .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                .WithEvent(13, InputParameter?.Flat?.TransactionId)
                .Build());
        }

        /// <summary>
        /// Derives the error type and message from the exception using the DataLayerBuilder helpers
        /// and puts them in the page content type and the fourth subsection.
        /// </summary>
        private void GestionImpuestosErrorFlat(Exception ex)
        {
            TrackState(new DataLayerBuilder()
            .WithPageContentType("error:" + DataLayerBuilder.GetErrorType(ex))
            .WithSubsections("cuentas", "gestion impuestos", "error", DataLayerBuilder.GetErrorMessage(ex), "", "")

            .WithProductName(InputParameter?.Flat?.ProductName)
            .WithProductType("cuentas")
            .WithProductArea("particulares")
            .WithProductCode("")

            .WithProcessType("operativa cliente")
            .WithProcessName("gestion impuesto")
            .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
            .Build());
        }

        /// <summary>
        /// Uses the raw error text directly, so a text of "X" gives the content type "error:X" and
        /// "X" as the fourth subsection.
        /// </summary>
        private void GestionImpuestosErrorFlat(string error)
        {
            TrackState(new DataLayerBuilder()
            .WithPageContentType("error:" + error)
            .WithSubsections("cuentas", "gestion impuestos", "error", error, "", "")

            .WithProductName(InputParameter?.Flat?.ProductName)
            .WithProductType("cuentas")
            .WithProductArea("particulares")
            .WithProductCode("")

            .WithProcessType("operativa cliente")
            .WithProcessName("gestion impuesto")
            .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
            .Build());
        }
        #endregion
    }
}
