/*
 * Runs the signing step of the decesos contract. Initialize calls InicializarOperacion, which
 * sends an IniciarSeguroDecesosRequest built from InputParameter through ISegurosDecesosManager.
 * If that succeeds, it creates a FirmaIdentidadViewModel and hands it this class's FirmarCommand
 * and ReenviarSMSCommand. Signing goes through Firma.Firmar. A result goes to OnFinalizarFirmarOk,
 * which finalizes using the id kept in responseIniciar and opens either the confirmation or the
 * error screen. A FirmaIdentidadException goes to Firma.OnFinalizarFirmarError instead, using the
 * id from the input arguments. InicializarOperacion must therefore succeed before either signing
 * path can run.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;

using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Managers;
using TorteZa.Core.Models.Jaltatix;
using TorteZa.Core.Services;

using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    public class ContratacionDecesosFirmaViewModel : BaseReturnableWizardViewModel<ContratacionDecesosFirmaViewModelArgs>
    {

        /// <summary>
        /// Set only by InicializarOperacion and stays null until then. OnFinalizarFirmarOk reads
        /// its IdOperacion to build the finalize request.
        /// </summary>
        private IniciarOperacionResponse responseIniciar;
        private FirmaIdentidadViewModel _firma;
        private IMvxAsyncCommand _firmarCommand;
        private IMvxCommand visualizarClaveFirmaCommand;
        private IMvxCommand visualizarClaveSMSCommand;
        /// <summary>
        /// Backing flags for the two show/hide toggles. As plain bools they start false, so both
        /// keys begin hidden.
        /// </summary>
        private bool claveFirmaVisible;
        private bool claveSMSVisible;
        private IMvxAsyncCommand _reenviarSMSCommand;

        protected override bool IsNonReturnableCheckpoint => true;

        public override bool UsarAspaParaCancelar { get => true; }

        public ContratacionDecesosFirmaViewModel() : base()
        {
        }

        #region LifeCycle methods

        /// <summary>
        /// Any failure while starting the operation goes to HandleTalvotixError with the extra flag
        /// set, and IsBusy is always cleared afterwards.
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
                await HandleTalvotixError(ex, true);
            }
            finally
            {
                IsBusy = false;
            }
        }

        #endregion

        #region Properties

        public FirmaIdentidadViewModel Firma
        {
            get { return _firma; }
            set
            {
                SetProperty(ref _firma, value);
            }
        }

        #endregion

        #region Commands

        public IMvxAsyncCommand FirmarCommand
        {
            get
            {
                // Created once and cached, so the instance handed to Firma in InicializarOperacion
                // is the same one the view binds. Its CanExecute stays false while Firma is null.
                _firmarCommand = _firmarCommand ?? new MvxAsyncCommand(async () => { await ExecuteFirmarCommand(); }, CanExecuteFirmarCommand);
                return _firmarCommand;
            }
        }
        private async Task ExecuteFirmarCommand()
        {
            try
            {
                IsBusy = true;
                // ExecuteFirmarCommand's finally block clears both the busy flag and this text,
                // including when a catch block returns early.
                CargandoStr = GetLocalizedSharedText("ProcesandoSolicitud");

                OperacionFirmaFinalizar response = null;
                // A null result ends the command without finalizing or navigating; only the busy
                // state is reset.
                response = await Firma.Firmar();
                if (response != null)
                {
                    await OnFinalizarFirmarOk(response);
                }
            }
            catch (FirmaIdentidadException ex)
            {                
                // The exception carries the partial signing result. Its codes, second factor and
                // token are forwarded, while the operation id comes from InputParameter rather
                // than responseIniciar.
                var _segurosDecesosAppManager = Mvx.IoCProvider.Resolve<ISegurosDecesosManager>();
                
                var request = new FinalizarOperacionRequest()
                {
                    ErrorCode = ex.OperacionFirmaFinalizar.ErrorCode,
                    ErrorText = ex.OperacionFirmaFinalizar.ErrorText,
                    OperacionId = (InputParameter.DatosSeguroDecesos.IdOperacionFirma.ToString()),
                    SegundoFactor = ex.OperacionFirmaFinalizar.SegundoFactor,
                    Token = ex.OperacionFirmaFinalizar.FirmaToken
                };
                // The finalize call is passed as a delegate, so Firma.OnFinalizarFirmarError
                // decides whether and when it runs, with Title passed alongside.
                await Firma.OnFinalizarFirmarError(async () => { await _segurosDecesosAppManager.FinalizarSeguroDecesos(request); }, Title);
                return;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
                return;
            }
            finally
            {
                IsBusy = false;
                CargandoStr = string.Empty;
            }
        }
        /// <summary>
        /// Enabled only once InicializarOperacion has created Firma and Firma itself reports that
        /// it can sign.
        /// </summary>
        private bool CanExecuteFirmarCommand()
        {
            return Firma != null && Firma.CanExecuteFirmar();
        }

        public async Task InicializarOperacion()
        {
            #region desktop
           
            // The manager is resolved from the IoC container on each call, not held in a field.
            var _client = Mvx.IoCProvider.Resolve<ISegurosDecesosManager>();


            var request = new Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Decesos.IniciarSeguroDecesosRequest()
            {
                IdOperacion = InputParameter.DatosSeguroDecesos.IdOperacionFirma,
                Asegurados = MappingAsegurados(InputParameter.DatosSeguroDecesos.Asegurados),
                FechaEfectoSeguro = InputParameter.DatosSeguroDecesos.FechaEfecto,
                FormaDePago = InputParameter.DatosSeguroDecesos.FormaPagoSeleccionada.Value,
                Tomador = InputParameter.DatosSeguroDecesos.Tomador
            };

            responseIniciar = await _client.IniciarSeguroDecesos(request);

            // On an error flag, Firma is never created, so FirmarCommand stays disabled and
            // nothing is assigned for the signing view.
            if (responseIniciar.Error)
            {                
                await _navigationService.Navigate<ContratacionDecesosErrorViewModel>();
            }
            else
            {

                // Only the error flag, message and signing URL are passed on to the signing
                // component.
                var infoOperacion = new OperacionFirmaIniciar()
                {
                    Error = responseIniciar.Error,
                    Mensaje = responseIniciar.Mensaje,
                    UrlFirma = responseIniciar.UrlFirma,

                };

                Firma = FirmaIdentidadViewModel.GetInstance(infoOperacion, GetLocalizedText("Continuar"), GetLocalizedText("Firma"));
                // Injecting this view model's commands makes the component's buttons run
                // ExecuteFirmarCommand and ExecuteReenviarSMSCommand here.
                Firma.FirmarCommand = FirmarCommand;
                Firma.ReenviarSMSCommand = ReenviarSMSCommand;
                
                // Awaited inside Initialize, so the busy indicator stays up until the signing
                // component is ready.
                await Firma.InicializarFirma();

            }
            #endregion
        }
        /// <summary>
        /// Maps the insured items to contract objects in collection order. A null or empty
        /// collection yields an empty list, never null. The cast of FechaNacimiento throws if an
        /// item has no birth date.
        /// </summary>
        private IEnumerable<Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Decesos.Contratacion.AseguradoDecesos> MappingAsegurados(ObservableCollection<AseguradoDecesosItemViewModel> asegurados)
        {
            var listAsegurados = new List<Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Decesos.Contratacion.AseguradoDecesos>();

            if (asegurados != null && asegurados.Any())
            {
                // Orden is numbered from 1: three insured get Orden 1, 2 and 3.
                short count = 1;
                foreach (var a in asegurados)
                {
                    var result = new Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Decesos.Contratacion.AseguradoDecesos()
                    {
                        DatosAdicionales = new Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.DatosAdicionalesAsegurado()
                        {
                            Apellidos = a.Apellidos,
                            Nombre = a.Nombre,
                            NumeroDocumento = a.DocumentoIdentificacion,                            
                            Orden = count
                        },
                        FechaNacimiento =  (DateTime)a.FechaNacimiento
                        
                    };

                    count++;
                    listAsegurados.Add(result);

                }
            }
            return listAsegurados;

        }

        #endregion

        #region Métodos privados

        /// <summary>
        /// Finalizes the operation with the id returned at start-up. Only an EstadoFirma whose
        /// underlying value is 0 leads to the confirmation screen; every other state opens the
        /// error screen.
        /// </summary>
        public async Task OnFinalizarFirmarOk(OperacionFirmaFinalizar operacionFirmaFinalizar)
        {
            try
            {
                IsBusy = true;
                CargandoStr = GetLocalizedText("Procesando");

                var _client = Mvx.IoCProvider.Resolve<ISegurosDecesosManager>();

                var request = new FinalizarOperacionRequest()
                {
                    ErrorCode = operacionFirmaFinalizar.ErrorCode,
                    ErrorText = operacionFirmaFinalizar.ErrorText,
                    OperacionId = (responseIniciar.IdOperacion.ToString()),
                    SegundoFactor = operacionFirmaFinalizar.SegundoFactor,
                    Token = operacionFirmaFinalizar.FirmaToken
                };

                var response = await _client.FinalizarSeguroDecesos(request);
                if (response.EstadoFirma == (Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Decesos.EstadoFirmaSeguroDecesos)0)
                {
               
                    // The insurance data and Flat are carried forward unchanged. The
                    // null-conditional reads give null for both if InputParameter is null.
                    var nextArgs = new ContratacionDecesosConfirmacionViewModelArgs() { DatosSeguroDecesos = InputParameter?.DatosSeguroDecesos, Flat = InputParameter?.Flat};
                    await _navigationService.Navigate<ContratacionDecesosConfirmacionViewModel, ContratacionDecesosConfirmacionViewModelArgs>(nextArgs);

                }
                else
                {
                    await _navigationService.Navigate<ContratacionDecesosErrorViewModel>();
                }

               
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
            finally
            {
                // Only IsBusy is reset here. When called from ExecuteFirmarCommand, that method's
                // finally block clears CargandoStr.
                IsBusy = false;
            }
        }

        #endregion

        #region Comandos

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
            // Each execution flips visibility, so two taps return the key to hidden.
            ClaveFirmaVisible = !ClaveFirmaVisible;
        }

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
            ClaveSMSVisible = !ClaveSMSVisible;
        }

        public bool ClaveFirmaVisible
        {
            get
            {
                return claveFirmaVisible;
            }
            // SetProperty stores the value and raises a change notification for bindings when it
            // differs.
            set { SetProperty(ref claveFirmaVisible, value); }
        }

        public bool ClaveSMSVisible
        {
            get
            {
                return claveSMSVisible;
            }
            set { SetProperty(ref claveSMSVisible, value); }
        }

        #endregion

        #region Comandos

        public IMvxAsyncCommand ReenviarSMSCommand
        {
            get
            {
                _reenviarSMSCommand = _reenviarSMSCommand ?? new MvxAsyncCommand(async () => { await ExecuteReenviarSMSCommand(); }, CanExecuteReenviarSMSCommand);
                return _reenviarSMSCommand;
            }
        }
        private async Task ExecuteReenviarSMSCommand()
        {
            try
            {
                IsBusy = true;
                // Evitamos que se cierre el loading
                await Task.Delay(100);

                // Resending is delegated entirely to the signing component. Any exception goes to
                // HandleTalvotixError without the extra flag.
                await Firma.ReenviarSMS();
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
        private bool CanExecuteReenviarSMSCommand()
        {
            // Resending is never disabled by this view model.
            return true;
        }

        #endregion
    }
}
