/*
 * Drives the signing step of car insurance contracting. Initialize starts the operation through
 * ISegurosAutoManager.IniciarOperacion, sending the simulation data and a mapped policy
 * preference. If the server reports an error, it goes to the error screen; otherwise it builds a
 * FirmaIdentidadViewModel from the signing URL and hands it this view model's sign and resend-SMS
 * commands. Signing ends in FinalizarOperacion, which then routes to confirmation or error
 * depending on EstadoFirma. A FirmaIdentidadException also finalizes, passing its error data
 * through Firma.OnFinalizarFirmarError. Both finalize paths take OperacionId from the stored start
 * response, so the operation must be started before any signing.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Auto.Contratacion;
using TorteZa.Core.JaltatixManagers.Seguros.Auto;
using TorteZa.Core.Models.Jaltatix;
using TorteZa.Core.Services;
using MvvmCross;
using MvvmCross.Commands;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    public class ContratacionSeguroAutoFirmaViewModelArgs : BaseViewModelArgs
    {
        /// <summary>
        /// Source of the operation id, simulation data and selected modality used to start the
        /// operation.
        /// </summary>
        public DatosSeguroAutoItemViewModel DatosSeguroAuto { get; set; }
    }

    public class ContratacionSeguroAutoFirmaViewModel : BaseReturnableWizardViewModel<ContratacionSeguroAutoFirmaViewModelArgs>
    {
        protected override bool IsNonReturnableCheckpoint => true;

        public override bool UsarAspaParaCancelar => true;

        #region Campos
        /// <summary>
        /// Assigned only by InicializarOperacion; its IdOperacion becomes OperacionId in both
        /// finalize requests.
        /// </summary>
        private IniciarOperacionResponse _responseIniciar = default!;
        protected readonly ISegurosAutoManager _segurosAutoManager;
        #endregion

        #region Inicializar

        public ContratacionSeguroAutoFirmaViewModel()
        {
            // Resolved from the MvvmCross IoC container when the view model is constructed.
            _segurosAutoManager = Mvx.IoCProvider.Resolve<ISegurosAutoManager>();
        }

        /// <summary>
        /// Order matters: the operation is started, which creates Firma, before the step-7
        /// analytics event is recorded. If IniciarOperacion reports Error, InicializarOperacion
        /// navigates away but returns normally, so the analytics event is still sent. An exception
        /// skips it and goes to HandleTalvotixError with true.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;
                Title = GetLocalizedText(nameof(Title));

                await InicializarOperacion();
                RegistrarResumenFlat();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, true, "Client Operation");
                return;
            }
            finally
            {
                IsBusy = false;
            }
        }

        #endregion

        #region Firmar

        private FirmaIdentidadViewModel? _firma = default!;
        /// <summary>
        /// SetProperty raises change notification, so the view picks up the signing component once
        /// InicializarOperacion creates it.
        /// </summary>
        public FirmaIdentidadViewModel? Firma
        {
            get => _firma;
            set => SetProperty(ref _firma, value);
        }

        private IMvxAsyncCommand? _firmarCommand = default!;
        /// <summary>
        /// This cached instance is also assigned to Firma.FirmarCommand, so pressing sign inside
        /// the component runs ExecuteFirmarCommand here.
        /// </summary>
        public IMvxAsyncCommand? FirmarCommand => _firmarCommand ?? (_firmarCommand = new MvxAsyncCommand(
        async () =>
        {
            await ExecuteFirmarCommand();
        },
        () =>
        {
            return CanExecuteFirmarCommand();
        }));

        private async Task ExecuteFirmarCommand()
        {
            try
            {
                IsBusy = true;
                CargandoStr = GetLocalizedSharedText("ProcesandoSolicitud");

                // A null result leaves nothing to finalize, and the command ends without
                // navigating.
                var operacionFirmaFinalizar = await Firma.Firmar();

                if (operacionFirmaFinalizar != null)
                {
                    await OnFinalizarFirmarOk(operacionFirmaFinalizar);
                }
            }
            catch (FirmaIdentidadException ex)
            {
                // The exception carries the same finalize data as the success path, so the request
                // has the same shape; the operation id still comes from _responseIniciar.
                FinalizarOperacionRequest request = new FinalizarOperacionRequest
                {
                    ErrorCode = ex.OperacionFirmaFinalizar.ErrorCode,
                    ErrorText = ex.OperacionFirmaFinalizar.ErrorText,
                    OperacionId = _responseIniciar.IdOperacion.ToString(),
                    SegundoFactor = ex.OperacionFirmaFinalizar.SegundoFactor,
                    Token = ex.OperacionFirmaFinalizar.FirmaToken
                };

                // The finalize call is not awaited here directly: it is passed as a callback,
                // together with Title, for Firma to run.
                await Firma.OnFinalizarFirmarError(async () =>
                {
                    await _segurosAutoManager.FinalizarOperacion(request);

                }, Title);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation");
                return;
            }
            finally
            {
                // Runs on every path, including after the early return, and also clears the
                // loading text set by OnFinalizarFirmarOk.
                IsBusy = false;
                CargandoStr = string.Empty;
            }
        }
        private bool CanExecuteFirmarCommand()
        {
            // Stays false until InicializarOperacion creates Firma; after that, Firma decides.
            return Firma != null && Firma.CanExecuteFirmar();
        }
        #endregion

        #region Funciones

        public async Task InicializarOperacion()
        {
            // The other fields use null-conditional access, so missing simulation parts are sent
            // as null.
            IniciarOperacionSeguroAutomovilRequest request = new()
            {
                IdOperacion = InputParameter.DatosSeguroAuto.IdOperacionFirma,
                DatosVehiculo = InputParameter?.DatosSeguroAuto?.Simulacion?.DatosVehiculo,
                PolizaVigor = InputParameter?.DatosSeguroAuto?.Simulacion?.PolizaVigor,
                PreferenciasNuevaPoliza = MappingPreferencia(InputParameter?.DatosSeguroAuto?.Modalidad),
                Tomador = InputParameter?.DatosSeguroAuto?.Simulacion?.Tomador,
                Propietario = InputParameter?.DatosSeguroAuto?.Simulacion?.Propietario,
                Conductores = InputParameter?.DatosSeguroAuto?.Simulacion?.Conductores
            };

            _responseIniciar = await _segurosAutoManager.IniciarOperacion(request);

            if (_responseIniciar.Error)
            {
                // Navigates without arguments and leaves Firma null, so FirmarCommand cannot
                // execute on this screen.
                await _navigationService!.Navigate<ContratacionSeguroAutoErrorViewModel>();
                return;
            }

            // The Error copied here is always false, because the true case returned above.
            OperacionFirmaIniciar operacionFirmaIniciar = new OperacionFirmaIniciar
            {
                Error = _responseIniciar.Error,

                Mensaje = _responseIniciar.Mensaje,

                UrlFirma = _responseIniciar.UrlFirma
            };

            Firma = FirmaIdentidadViewModel.GetInstance(operacionFirmaIniciar, GetLocalizedText("Continuar"), GetLocalizedText(nameof(Firma)));

            // Wiring both commands before InicializarFirma means the component's buttons call back
            // into this view model, which holds _responseIniciar.
            Firma.FirmarCommand = FirmarCommand;

            Firma.ReenviarSMSCommand = ReenviarSMSCommand;

            await Firma.InicializarFirma();
        }

        /// <summary>
        /// Uses IsBusyDocumento, which is separate from the IsBusy flag that the calling command
        /// manages.
        /// </summary>
        public async Task OnFinalizarFirmarOk(OperacionFirmaFinalizar operacionFirmaFinalizar)
        {
            try
            {
                IsBusyDocumento = true;
                CargandoStr = GetLocalizedText("Procesando");

                FinalizarOperacionRequest request = new FinalizarOperacionRequest()
                {
                    ErrorCode = operacionFirmaFinalizar.ErrorCode,

                    ErrorText = operacionFirmaFinalizar.ErrorText,

                    OperacionId = _responseIniciar.IdOperacion.ToString(),

                    SegundoFactor = operacionFirmaFinalizar.SegundoFactor,

                    Token = operacionFirmaFinalizar.FirmaToken
                };

                var response = await _segurosAutoManager.FinalizarOperacion(request);

                // Only Aceptada leads to confirmation. Any other state goes to the error screen;
                // Flat is forwarded in both cases.
                if (response.EstadoFirma == EstadoFirmaSeguros.Aceptada)
                {
                    ContratacionSeguroAutoConfirmacionViewModelArgs args = new ContratacionSeguroAutoConfirmacionViewModelArgs()
                    {
                        DatosSeguroAuto = InputParameter?.DatosSeguroAuto,
                        Flat = InputParameter?.Flat
                    };

                    await _navigationService!.Navigate<ContratacionSeguroAutoConfirmacionViewModel, ContratacionSeguroAutoConfirmacionViewModelArgs>(args);
                }
                else
                {
                    ContratacionSeguroAutoErrorViewModelArgs args = new ContratacionSeguroAutoErrorViewModelArgs
                    {
                        ProcessRate = $"{InputParameter?.DatosSeguroAuto?.Simulacion.PreferenciasNuevaPoliza.FormaPago}",
                        Flat = InputParameter?.Flat
                    };
                    await _navigationService!.Navigate<ContratacionSeguroAutoErrorViewModel, ContratacionSeguroAutoErrorViewModelArgs>(args);
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation");
                return;
            }
            finally
            {
                IsBusyDocumento = false;
            }
        }
        #endregion

        #region Visualizar Clave

        private IMvxCommand? visualizarClaveFirmaCommand;
        /// <summary>
        /// The command is lazy and only toggles ClaveFirmaVisible, which the view binds to.
        /// </summary>
        public IMvxCommand VisualizarClaveFirmaCommand => visualizarClaveFirmaCommand ?? (visualizarClaveFirmaCommand = new MvxCommand(ExecuteVisualizarClaveFirmaCommand));

        private void ExecuteVisualizarClaveFirmaCommand()
        {
            ClaveFirmaVisible = !ClaveFirmaVisible;
        }

        private IMvxCommand? visualizarClaveSMSCommand;
        /// <summary>
        /// The command works the same way for the SMS key, toggling ClaveSMSVisible.
        /// </summary>
        public IMvxCommand VisualizarClaveSMSCommand => visualizarClaveSMSCommand ?? (visualizarClaveSMSCommand = new MvxCommand(ExecuteVisualizarClaveSMSCommand));

        private void ExecuteVisualizarClaveSMSCommand()
        {
            ClaveSMSVisible = !ClaveSMSVisible;
        }

        private bool claveFirmaVisible;
        public bool ClaveFirmaVisible
        {
            get { return claveFirmaVisible; }
            set { SetProperty(ref claveFirmaVisible, value); }
        }

        private bool claveSMSVisible;
        public bool ClaveSMSVisible
        {
            get { return claveSMSVisible; }
            set { SetProperty(ref claveSMSVisible, value); }
        }
        #endregion


        private IMvxAsyncCommand? _reenviarSMSCommand = default!;
        /// <summary>
        /// Assigned to Firma.ReenviarSMSCommand during initialization, so the resend button in the
        /// component runs here.
        /// </summary>
        public IMvxAsyncCommand? ReenviarSMSCommand => _reenviarSMSCommand ?? (_reenviarSMSCommand = new MvxAsyncCommand(
        async () =>
        {
            await ExecuteReenviarSMSCommand();
        },
        () =>
        {
            return CanExecuteReenviarSMSCommand();
        }));

        private async Task ExecuteReenviarSMSCommand()
        {
            try
            {
                IsBusy = true;

                // IsBusy is raised, then the command waits 100 ms before asking Firma to resend.
                await Task.Delay(100);

                await Firma.ReenviarSMS();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation");
                return;
            }
            finally
            {
                IsBusy = false;
            }
        }
        private bool CanExecuteReenviarSMSCommand()
        {
            return true;
        }

        /// <summary>
        /// A null modality returns a new empty DTO. Otherwise FormaPago and FechaEfecto come from
        /// the simulation, falling back to Indefinido and DateTime.Now. For example, a missing
        /// Simulacion gives Indefinido and the current local time. Codigo and Franquicia fall back
        /// to their type defaults, and the amounts are cast to decimal.
        /// </summary>
        private PreferenciasNuevaPolizaConModalidadDto MappingPreferencia(Modalidad modalidadSeleccionada)
        {
            PreferenciasNuevaPolizaConModalidadDto pref = new PreferenciasNuevaPolizaConModalidadDto();

            if (modalidadSeleccionada != null)
            {
                pref = new PreferenciasNuevaPolizaConModalidadDto()
                {
                    FormaPago = InputParameter.DatosSeguroAuto?.Simulacion?.PreferenciasNuevaPoliza.FormaPago ?? FormaPagoAutomovil.Indefinido,
                    FechaEfecto = InputParameter.DatosSeguroAuto?.Simulacion?.PreferenciasNuevaPoliza.FechaEfecto ?? DateTime.Now,
                    CodigoModalidad = modalidadSeleccionada.Codigo.GetValueOrDefault(),
                    Franquicia = modalidadSeleccionada.Franquicia.GetValueOrDefault(),
                    ImportePrimerPago = (decimal)modalidadSeleccionada?.ImportePrimerPago,
                    ImpuestoConsorcioPrimerPago = (decimal)modalidadSeleccionada?.ImpuestoConsorcioPrimerPago,
                    ImpuestoConsorcioRestoPagos = (decimal)modalidadSeleccionada?.ImpuestoConsorcioRestoPagos,
                    ImpuestoConsorcioTotal = (decimal)modalidadSeleccionada.ImpuestoConsorcioTotal,
                    ImpuestoIPSPrimerPago = (decimal)modalidadSeleccionada?.ImpuestoIPSPrimerPago,
                    ImpuestoIpsRestoPagos = (decimal)modalidadSeleccionada?.ImpuestoIpsRestoPagos,
                    ImpuestoIPSTotal = (decimal)modalidadSeleccionada.ImpuestoIPSTotal,
                    ImpuestoOtros1PrimerPago = (decimal)modalidadSeleccionada?.ImpuestoOtros1PrimerPago,
                    ImpuestoOtros1Total = (decimal)modalidadSeleccionada.ImpuestoOtros1Total,
                    ImpuestoOtrosPrimerPago = (decimal)modalidadSeleccionada?.ImpuestoOtrosPrimerPago,
                    ImpuestoOtrosResto1Pagos = (decimal)modalidadSeleccionada?.ImpuestoOtrosResto1Pagos,
                    ImpuestoOtrosRestoPagos = (decimal)modalidadSeleccionada?.ImpuestoOtrosRestoPagos,
                    ImpuestoOtrosTotal = (decimal)modalidadSeleccionada.ImpuestoOtrosTotal,
                    NombrePresupuesto = modalidadSeleccionada?.Nombre,
                    NumPagosRestantes = (decimal)modalidadSeleccionada.NumPagosRestantes.Value,
                    PrimaAnual = (decimal)modalidadSeleccionada.PrimaAnual,
                    PrimaNetaPrimerPago = (decimal)modalidadSeleccionada?.PrimaNetaPrimerPago,
                    PrimaNetaRestoPagos = (decimal)modalidadSeleccionada?.PrimaNetaRestoPagos,
                    PrimaNetaTotal = (decimal)modalidadSeleccionada.PrimaNetaTotal,
                    PrimaTotal = (decimal)modalidadSeleccionada.PrimaTotal,
                    RecargoFraccionamientoPrimerPago = (decimal)modalidadSeleccionada?.RecargoFraccionamientoPrimerPago,
                    RecargoFraccionamientoRestoPagos = (decimal)modalidadSeleccionada?.RecargoFraccionamientoRestoPagos,
                    RestoPagos = (decimal)modalidadSeleccionada?.RestoPagos,
                };
            }

            return pref;
        }

        /// <summary>
        /// Returning null leaves the base class with no data layer; RegistrarResumenFlat sends this
        /// step's event itself.
        /// </summary>
        public override Dictionary<string, string>? GenerarDataLayer()
        {
            return null; 
        }

        /// <summary>
        /// Marks step 7, status "en curso" and event 7 with the transaction id. The payment mode is
        /// sent as the process rate, and the builder gets one Build and one TrackState call.
        /// </summary>
        public void RegistrarResumenFlat()
        {
            // Constantes de la página
            var pageNameAnalytics = "seguro de auto"; 
            var processName = "contratacion seguro de auto";

            var productRate = $"{InputParameter?.DatosSeguroAuto?.Simulacion.PreferenciasNuevaPoliza.FormaPago}";

            // Construye el Data Layer y dispara el evento completo.
            var dataLayerBuilder = new AdobeAnalyticsService.DataLayerBuilder()
                .WithSubsections("seguros", pageNameAnalytics, "7 firma", "", "", "")
                .WithProductName(InputParameter.Flat?.ProductName) // Usamos el producto pasado como parámetro
                .WithProductType("seguros")
                .WithProductArea("particulares")
                .WithProductCode(this.InputParameter.Flat?.ProductCode) // Usamos el código de producto pasado como parámetro
                .WithTransactionID(InputParameter.Flat?.TransactionId)
                .WithProcessStep("7")
                .WithProcessType("contratacion")
                .WithProcessName(processName)
                .WithProcessStatus("en curso");

            TrackState(dataLayerBuilder
                .WithProcessRate(productRate) // Forma de pago
                .WithProcessTerm(InputParameter.Flat?.ProcessTerm)
                .WithProcessOrigin(InputParameter.Flat?.ProcessOrigin)
                .WithEvent(7, InputParameter.Flat?.TransactionId)
                .Build());
        }
    }
}
