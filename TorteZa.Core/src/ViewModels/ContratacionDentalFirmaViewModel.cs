/*
 * Runs the signing step of the dental insurance contract. Initialize builds an
 * IniciarOperacionSeguroDentalRequest from the wizard's DatosSeguroDental, starts the operation
 * through ISegurosDentalManager and, if the response has no error, wraps its signing URL in a
 * FirmaIdentidadViewModel. That child view model is given this class's FirmarCommand and
 * ReenviarSMSCommand, so signing and SMS resend are triggered here but carried out by Firma. A
 * non-null Firma.Firmar result goes to OnFinalizarFirmarOk, which finishes the operation and opens
 * either the confirmation or the error screen. A FirmaIdentidadException instead finishes the
 * operation with the exception's error data. InicializarOperacion must succeed first, because it
 * sets both Firma and responseIniciar.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using TorteZa.Core.JaltatixManagers.Seguros.Dental;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using TorteZa.Core.Models.Jaltatix;
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels
{
    public class ContratacionDentalFirmaViewModel : BaseReturnableWizardViewModel<ContratacionDentalFirmaViewModelArgs>
    {
        #region Propiedades no observables
        /// <summary>
        /// Response kept from IniciarSeguroDental; OnFinalizarFirmarOk reads its IdOperacion, so it
        /// must be set before a successful signature is finished.
        /// </summary>
        IniciarOperacionResponse responseIniciar;
        #endregion

        #region Propiedades de binding
        /// <summary>
        /// Backing field for Firma; it stays null until InicializarOperacion gets a response
        /// without an error.
        /// </summary>
        private FirmaIdentidadViewModel _firma;
        #endregion

        #region Comandos
        private IMvxAsyncCommand _firmarCommand;

        /// <summary>
        /// Created lazily by their getters; they toggle ClaveFirmaVisible and ClaveSMSVisible.
        /// </summary>
        private MvvmCross.Commands.IMvxCommand visualizarClaveFirmaCommand;
        private MvvmCross.Commands.IMvxCommand visualizarClaveSMSCommand;
        #endregion
        /// <summary>
        /// Returns true, as the relevant-information step does, while the card information step
        /// returns false.
        /// </summary>
        protected override bool IsNonReturnableCheckpoint
        {
            get { return true; }
        }

        public override bool UsarAspaParaCancelar
        {
            get { return true; }
        }

        #region Constructores
        public ContratacionDentalFirmaViewModel() : base()
        {

        }
        #endregion

        #region Overrides

        public async override Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");
                // A null FechaEfecto or FormaPagoSeleccionada makes .Value throw while the request
                // is built; that error and any service failure are handled below with
                // navigateBack: true.
                await InicializarOperacion();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, navigateBack: true);
            }
            finally
            {
                IsBusy = false;
            }
        }

        #endregion

        #region Propiedades observables y comandos

        public FirmaIdentidadViewModel Firma
        {
            get => _firma;
            set => SetProperty(ref _firma, value);
        }

        /// <summary>
        /// Created once and reused. Its CanExecute needs a non-null Firma, so it stays disabled
        /// until InicializarOperacion has built the signing view model. The same instance is handed
        /// to Firma there.
        /// </summary>
        public IMvxAsyncCommand FirmarCommand => _firmarCommand ??= new MvxAsyncCommand(async () => await ExecuteFirmarCommand(), () => CanExecuteFirmarCommand());

        private async Task ExecuteFirmarCommand()
        {
            try
            {
                IsBusy = true;
                CargandoStr = GetLocalizedSharedText("ProcesandoSolicitud");
                // When Firmar returns null, nothing is finished or navigated, and the finally
                // block only clears the busy state.
                var firmarResponse = await Firma.Firmar();
                if (firmarResponse != null)
                {
                    await OnFinalizarFirmarOk(firmarResponse);
                } 
            }
            catch (FirmaIdentidadException exFirmaIdentidad)
            {
                // Even on a signing identity error the backend operation is finished, using the
                // error code, text, second factor and token carried by the exception. OperacionId
                // here comes from InputParameter's IdOperacionFirma, whereas the success path uses
                // responseIniciar.IdOperacion.
                ISegurosDentalManager _segurosDentalAppManager = MvvmCross.Mvx.IoCProvider.Resolve<ISegurosDentalManager>();
                FinalizarOperacionRequest request = new FinalizarOperacionRequest()
                {
                    ErrorCode = exFirmaIdentidad.OperacionFirmaFinalizar.ErrorCode,
                    ErrorText = exFirmaIdentidad.OperacionFirmaFinalizar.ErrorText,
                    OperacionId = InputParameter.DatosSeguroDental.IdOperacionFirma.ToString(),
                    SegundoFactor = exFirmaIdentidad.OperacionFirmaFinalizar.SegundoFactor,
                    Token = exFirmaIdentidad.OperacionFirmaFinalizar.FirmaToken
                };
                // The finishing call is passed as a delegate, so Firma decides when it runs. The
                // finally block still runs after this return.
                await Firma.OnFinalizarFirmarError(async () => await _segurosDentalAppManager.FinalizarSeguroDental(request), Title);
                return;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
            finally
            {
                IsBusy = false;
                CargandoStr = string.Empty;
            }
        }
        

        private bool CanExecuteFirmarCommand()
        {
            return Firma != null && Firma.CanExecuteFirmar();
        }


        public async Task InicializarOperacion()
        {
            ISegurosDentalManager _segurosDentalAppManager = MvvmCross.Mvx.IoCProvider.Resolve<ISegurosDentalManager>();

            // The request copies the flat address fields into DatosEnvio, with NumeroPiso mapped
            // to NumeroYPiso, and converts the insured list through MappingAsegurados.
            var request = new Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Dental.Contratacion.IniciarOperacionSeguroDentalRequest
            {
                IdOperacion = InputParameter.DatosSeguroDental.IdOperacionFirma,
                DatosEnvio = new Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Dental.Contratacion.DatosEnvioSeguroDental
                {
                    CodigoPostal = InputParameter.DatosSeguroDental.CodigoPostal,
                    TipoVia = InputParameter.DatosSeguroDental.TipoVia,
                    NombreVia = InputParameter.DatosSeguroDental.NombreVia,
                    Poblacion = InputParameter.DatosSeguroDental.Poblacion,
                    Provincia = InputParameter.DatosSeguroDental.Provincia,
                    NumeroYPiso = InputParameter.DatosSeguroDental.NumeroPiso
                },
                Asegurados = MappingAsegurados(InputParameter.DatosSeguroDental.Asegurados),
                FechaEfectoSeguro = InputParameter.DatosSeguroDental.FechaEfecto.Value,
                FormaDePago = InputParameter.DatosSeguroDental.FormaPagoSeleccionada.Value,
                Tomador = InputParameter.DatosSeguroDental.Tomador
            };

            var datosSeguro = await _segurosDentalAppManager.IniciarSeguroDental(request);

            responseIniciar = datosSeguro;
            // On a flagged error the user goes to the error screen and Firma is left unset, which
            // keeps FirmarCommand disabled.
            if (responseIniciar.Error)
            {
                await _navigationService.Navigate<ContratacionDentalErrorViewModel>();
            }
            else
            {
                // Only Error, Mensaje and UrlFirma are carried into the signing start data.
                OperacionFirmaIniciar iniciar = new OperacionFirmaIniciar
                {
                    Error = responseIniciar.Error,
                    Mensaje = responseIniciar.Mensaje,
                    UrlFirma = responseIniciar.UrlFirma
                };
                Firma = FirmaIdentidadViewModel.GetInstance(iniciar, GetLocalizedText("Continuar"), GetLocalizedText("Firma"));
                // The child's signing and resend actions are routed to this view model's commands
                // before InicializarFirma is awaited.
                Firma.FirmarCommand = FirmarCommand;
                Firma.ReenviarSMSCommand = ReenviarSMSCommand;
                await Firma.InicializarFirma();
            }
        }



        /// <summary>
        /// Converts the insured items to service DTOs in collection order. A null or empty
        /// collection gives an empty list, not null. An item whose FechaNacimiento has no value
        /// makes .Value throw, which aborts the whole request.
        /// </summary>
        private IEnumerable<Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Dental.Contratacion.AseguradoDental> MappingAsegurados(System.Collections.ObjectModel.ObservableCollection<AseguradoDentalItemViewModel> asegurados)
        {
            List<Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Dental.Contratacion.AseguradoDental> _responseValue = new List<Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Dental.Contratacion.AseguradoDental>();
            
            if (asegurados != null && asegurados.Any())
            {

                // Orden numbering starts at 1, so three insured items get Orden values 1, 2 and 3.
                var orden = (short)1; 
                foreach (var item in asegurados)
                {
                    Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Dental.Contratacion.AseguradoDental aseguradoDental =
                        new Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Dental.Contratacion.AseguradoDental()
                        {
                            DatosAdicionales = new Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Dental.Contratacion.DatosAdicionalesAseguradoDentalDto()
                            {
                                Apellidos = item.Apellidos,
                                Nombre = item.Nombre,
                                NumeroDocumento = item.DocumentoIdentificacion,
                                Orden = orden
                            }, 
                            FechaNacimiento = item.FechaNacimiento.Value
                        };
                    // Incremented after each item is built, so each DTO keeps the number assigned
                    // before the increment.
                    orden++;
                    _responseValue.Add(aseguradoDental);
                }
            }

            return _responseValue;
        }


        /// <summary>
        /// Finishes the signed operation; only the TodasFirmas state leads to confirmation, every
        /// other state to the error screen.
        /// </summary>
        public async Task OnFinalizarFirmarOk(OperacionFirmaFinalizar operacionFirmaFinalizar)
        {
            try
            {
                IsBusy = true;
                CargandoStr = GetLocalizedText("Procesando");
                ISegurosDentalManager segurosDentalAppManager = MvvmCross.Mvx.IoCProvider.Resolve<ISegurosDentalManager>();


                // OperacionId depends on responseIniciar. If it is null, this line throws and the
                // catch below reports the error.
                FinalizarOperacionRequest request = new FinalizarOperacionRequest
                {
                    ErrorCode = operacionFirmaFinalizar.ErrorCode,
                    ErrorText = operacionFirmaFinalizar.ErrorText,
                    OperacionId = responseIniciar.IdOperacion.ToString(),
                    SegundoFactor = operacionFirmaFinalizar.SegundoFactor,
                    Token = operacionFirmaFinalizar.FirmaToken
                };

                var responseFinalizar = await segurosDentalAppManager.FinalizarSeguroDental(request);
                if (responseFinalizar.EstadoFirma == Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Dental.EstadoFirmaSeguroDental.TodasFirmas)
                {
                    // Null-conditional access forwards nulls instead of throwing when
                    // InputParameter is missing.
                    var args = new ContratacionDentalConfirmacionViewModelArgs()
                    {
                        DatosSeguroDental = InputParameter?.DatosSeguroDental,
                        Flat = InputParameter?.Flat
                    };
                    await _navigationService.Navigate<ContratacionDentalConfirmacionViewModel, ContratacionDentalConfirmacionViewModelArgs>(args);
                }

                else
                {
                    await _navigationService.Navigate<ContratacionDentalErrorViewModel>();
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
            finally
            {
                // Only IsBusy is reset here. When this method is called from ExecuteFirmarCommand,
                // that method's finally block clears CargandoStr.
                IsBusy = false;
            }
        }



        #region clave firma visible
        private bool claveFirmaVisible;
        /// <summary>
        /// Bound visibility flags that are flipped by the two Visualizar commands below.
        /// </summary>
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

        public IMvxCommand VisualizarClaveFirmaCommand
        {
            get
            {
                // Created on first access and reused afterwards. It has no CanExecute predicate.
                visualizarClaveFirmaCommand = visualizarClaveFirmaCommand ?? new MvxCommand(ExecuteVisualizarClaveFirmaCommand);
                return visualizarClaveFirmaCommand;
            }
        }

        private void ExecuteVisualizarClaveFirmaCommand()
        {
            // Each execution inverts the flag, so two executions restore the original state.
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
        #endregion

        #endregion

        private IMvxAsyncCommand _reenviarSMSCommand;

        /// <summary>
        /// Always executable; it is handed to Firma in InicializarOperacion.
        /// </summary>
        public IMvxAsyncCommand ReenviarSMSCommand => _reenviarSMSCommand ??= new MvxAsyncCommand(async () => await ExecuteReenviarSMSCommand(), () => CanExecuteReenviarSMSCommand());

        private async Task ExecuteReenviarSMSCommand()
        {
            try
            {
                IsBusy = true;
                await Task.Delay(100);
                // Relies on Firma having been set by InicializarOperacion; if it is unset, the
                // call throws and the catch reports the error.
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
            return true;
        }
    }
}
