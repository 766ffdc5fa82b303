/*
 * Runs the signing step of the health policy contract. Initialize calls InicializarOperacion,
 * which builds an IniciarSeguroSaludRequest from the incoming DatosSeguroSalud and sends it. If
 * the server reports an error, the screen navigates to the error screen. Otherwise it creates a
 * FirmaIdentidadViewModel and wires it to this screen's FirmarCommand and ReenviarSMSCommand. When
 * the customer signs, the result goes to OnFinalizarFirmarOk, which finishes the operation and
 * opens the confirmation or error screen according to EstadoFirma. A FirmaIdentidadException
 * instead builds a finalize request from the exception's error data and hands it to
 * Firma.OnFinalizarFirmarError. Firma and responseIniciar are filled during initialization, and
 * signing relies on both.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Salud;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Salud.Contratacion;
using TorteZa.Core.JaltatixManagers.Seguros;
using TorteZa.Core.JaltatixManagers.Seguros.Salud;
using TorteZa.Core.Models.Jaltatix;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// InicializarOperacion reads DatosSeguroSalud and its members without null checks, so callers
    /// must always supply it; Flat from the base args is forwarded on to the confirmation screen.
    /// </summary>
    public class ContratacionSaludFirmaViewModelArgs : BaseViewModelArgs
    {
        public DatosSegurosSaludItemViewModel DatosSeguroSalud { get; set; }
    }

    /// <summary>
    /// Signing step: starts the operation on the server when the screen loads, builds the signature
    /// view model, and completes or cancels the operation after the customer signs.
    /// </summary>
    public class ContratacionSaludFirmaViewModel : BaseReturnableWizardViewModel<ContratacionSaludFirmaViewModelArgs>
    {
        /// <summary>
        /// Set only by InicializarOperacion; OnFinalizarFirmarOk reads its IdOperacion, so
        /// finishing a signature requires a successful start first.
        /// </summary>
        IniciarOperacionResponse responseIniciar;
        public ContratacionSaludFirmaViewModel() { }

        protected override bool IsNonReturnableCheckpoint => true;
        public override bool UsarAspaParaCancelar => true;

        /// <summary>
        /// Calls base.Initialize first, then sets the title, then starts the operation, so the
        /// server call runs with the screen already set up.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;

                Title = GetLocalizedText("Title");

                // Iniciar Operacion
                await InicializarOperacion();
            }
            catch (Exception ex)
            {
                // Catches any failure from the start, including a missing FechaEfecto value or a
                // refused server call, and reports it with the initialization flag; the finally
                // block still clears IsBusy.
                await HandleTalvotixError(ex, true);
            }
            finally
            {
                IsBusy = false;
            }
        }

        FirmaIdentidadViewModel _firma;
        /// <summary>
        /// Null until a successful start; SetProperty notifies the view when the signature control
        /// is attached.
        /// </summary>
        public FirmaIdentidadViewModel Firma { get => _firma; set => SetProperty(ref _firma, value); }

        IMvxAsyncCommand _firmarCommand;

        /// <summary>
        /// Created once and cached, so the same instance handed to Firma.FirmarCommand is the one
        /// the view binds to.
        /// </summary>
        public IMvxAsyncCommand FirmarCommand => _firmarCommand ?? (_firmarCommand = new MvxAsyncCommand(
             execute: async () =>
             {
                 await ExecuteFirmarCommand();
             },
            canExecute: () =>
            {
                return CanExecuteFirmarCommand();
            }
        ));
        private async Task ExecuteFirmarCommand()
        {
            try
            {
                IsBusy = true;

                // The shared "processing" text shows while signing; the finally block clears it,
                // including after OnFinalizarFirmarOk has replaced it.
                CargandoStr = GetLocalizedSharedText("ProcesandoSolicitud");
                // A null result means the signature did not complete, so nothing is finished and
                // the screen stays as it is.
                OperacionFirmaFinalizar operacionFinalizar = await Firma.Firmar();
                if (operacionFinalizar != null)
                    await OnFinalizarFirmarOk(operacionFinalizar);
            }
            catch (FirmaIdentidadException ex)
            {
                // Anulamos la firma
                ISegurosSaludManager _segurosSaludAppManager = Mvx.IoCProvider.Resolve<ISegurosSaludManager>();

                // The cancel request copies the error code, text, second factor and token from the
                // failed signature. Its OperacionId comes from the input IdOperacionFirma, which
                // is also the id sent when starting, so it does not read responseIniciar.
                var request = new FinalizarOperacionRequest()
                {
                    ErrorCode = ex.OperacionFirmaFinalizar.ErrorCode,
                    ErrorText = ex.OperacionFirmaFinalizar.ErrorText,
                    OperacionId = InputParameter.DatosSeguroSalud.IdOperacionFirma.ToString(),
                    SegundoFactor = ex.OperacionFirmaFinalizar.SegundoFactor,
                    Token = ex.OperacionFirmaFinalizar.FirmaToken
                };
                // The finalize call is passed as a delegate, so Firma decides when it runs; the
                // screen title is passed along for Firma's own page.
                await Firma.OnFinalizarFirmarError(
                    operacion: async () => { await _segurosSaludAppManager.FinalizarSeguroSalud(request); },
                    pageTitle: Title
                    );
            }
            catch (Exception ex)
            {
                // Any other failure, including one from OnFinalizarFirmarOk's callers or a null
                // Firma, is reported without the initialization flag.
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
            // Stays false until InicializarOperacion has created Firma, so the button cannot act
            // before the operation exists.
            return Firma != null && Firma.CanExecuteFirmar();
        }

        /// <summary>
        /// Requires FechaEfecto, FormaPagoSeleccionada and PresupuestoSeleccionado to be set; the
        /// Value accesses throw InvalidOperationException on a null date or payment method, and
        /// Initialize reports it through HandleTalvotixError.
        /// </summary>
        public async Task InicializarOperacion()
        {
            // The manager is resolved from the container on each call rather than held in a field.
            ISegurosSaludManager _segurosSaludAppManager = Mvx.IoCProvider.Resolve<ISegurosSaludManager>();

            // NumeroPiso maps to NumeroYPiso, and Asegurados is built by MappingAsegurados, so
            // every insured person needs a FechaNacimiento.
            var iniciarSeguroSaludRequest = new IniciarSeguroSaludRequest()
            {
                IdOperacion = InputParameter.DatosSeguroSalud.IdOperacionFirma,
                DatosEnvio = new DatosEnvioSalud()
                {
                    CodigoPostal = InputParameter.DatosSeguroSalud.CodigoPostal,
                    TipoVia = InputParameter.DatosSeguroSalud.TipoVia,
                    NombreVia = InputParameter.DatosSeguroSalud.NombreVia,
                    Poblacion = InputParameter.DatosSeguroSalud.Poblacion,
                    Provincia = InputParameter.DatosSeguroSalud.Provincia,
                    NumeroYPiso = InputParameter.DatosSeguroSalud.NumeroPiso
                },
                Asegurados = MappingAsegurados(InputParameter.DatosSeguroSalud.Asegurados),
                FechaEfectoSeguro = InputParameter.DatosSeguroSalud.FechaEfecto.Value,
                FormadePago = InputParameter.DatosSeguroSalud.FormaPagoSeleccionada.Value,
                TipoProducto = InputParameter.DatosSeguroSalud.PresupuestoSeleccionado.TipoProducto,
                Tomador = InputParameter.DatosSeguroSalud.Tomador
            };

            // The response is stored in the field because OnFinalizarFirmarOk later needs its
            // IdOperacion.
            responseIniciar = await _segurosSaludAppManager.IniciarSeguroSalud(iniciarSeguroSaludRequest);

            // When the server refuses to start, the customer goes to the error screen and Firma
            // stays null, which leaves FirmarCommand disabled.
            if (responseIniciar.Error)
            {
                await _navigationService.Navigate<ContratacionSaludErrorViewModel>();
            }
            else
            {
                // Only reached when Error is false, so the copied Error is always false here;
                // Mensaje and UrlFirma come from the server response.
                OperacionFirmaIniciar operacionIniciar = new OperacionFirmaIniciar()
                {
                    Error = responseIniciar.Error,
                    Mensaje = responseIniciar.Mensaje,
                    UrlFirma = responseIniciar.UrlFirma
                };

                // Builds the control with the localized texts for the continue button and the
                // signature heading.
                Firma = FirmaIdentidadViewModel.GetInstance(operacionIniciar,
                    GetLocalizedText("Continuar"),
                    GetLocalizedText("Firma"));

                // The signature control uses this screen's commands so signing and resending run
                // the finalize and error handling here.
                Firma.FirmarCommand = FirmarCommand;
                Firma.ReenviarSMSCommand = ReenviarSMSCommand;

                // Runs after the commands are assigned, so the control is fully wired before it
                // starts.
                await Firma.InicializarFirma();
            }
        }

        /// <summary>
        /// Returns an empty list for a null or empty collection. Orden is numbered from 1 in
        /// collection order, so three insured people get 1, 2 and 3. Each FechaNacimiento must have
        /// a value.
        /// </summary>
        private IEnumerable<AseguradoSeguroSalud> MappingAsegurados(System.Collections.ObjectModel.ObservableCollection<AseguradoSaludItemViewModel> asegurados)
        {
            List<AseguradoSeguroSalud> result = new List<AseguradoSeguroSalud>();
            if (asegurados != null && asegurados.Any())
            {
                Int16 orden = 1;
                foreach (AseguradoSaludItemViewModel asegurado in asegurados)
                {
                    AseguradoSeguroSalud mapping = new AseguradoSeguroSalud()
                    {
                        DatosAdicionales = new DatosAdicionalesAseguradoSaludDto()
                        {
                            Apellidos = asegurado.Apellidos,
                            Nombre = asegurado.Nombre,
                            NumeroDocumento = asegurado.DocumentoIdentificacion,
                            Orden = orden
                        },
                        FechaNacimiento = asegurado.FechaNacimiento.Value
                    };
                    // Incremented after each item is built, so the first insured person gets 1.
                    orden++;

                    result.Add(mapping);
                }
            }
            return result;
        }

        /// <summary>
        /// Reads responseIniciar.IdOperacion, so it needs a successful InicializarOperacion; if
        /// responseIniciar is null, the NullReferenceException is caught below and reported.
        /// </summary>
        public async Task OnFinalizarFirmarOk(OperacionFirmaFinalizar operacionFirmaFinalizar)
        {
            try
            {
                IsBusy = true;

                // Replaces the caller's shared text with this screen's "Procesando"; this method
                // does not clear it, and ExecuteFirmarCommand's finally does.
                CargandoStr = GetLocalizedText("Procesando");

                ISegurosSaludManager _segurosSaludAppManager = Mvx.IoCProvider.Resolve<ISegurosSaludManager>();

                var request = new FinalizarOperacionRequest()
                {
                    ErrorCode = operacionFirmaFinalizar.ErrorCode,
                    ErrorText = operacionFirmaFinalizar.ErrorText,
                    OperacionId = responseIniciar.IdOperacion.ToString(),
                    SegundoFactor = operacionFirmaFinalizar.SegundoFactor,
                    Token = operacionFirmaFinalizar.FirmaToken
                };

                // The final screen is chosen only by response.EstadoFirma; no other field of the
                // response is checked.
                var response = await _segurosSaludAppManager.FinalizarSeguroSalud(request);

                // Any state other than Firmado, including pending states, is treated as a failure.
                if (response.EstadoFirma == EstadoFirma.Firmado)
                {

                    // Forwards the same policy data and Flat, so the confirmation screen sees what
                    // was signed.
                    ContratacionSaludConfirmacionViewModelArgs viewModelArgs = new ContratacionSaludConfirmacionViewModelArgs() { 
                        DatosSeguroSalud = InputParameter?.DatosSeguroSalud, 
                        Flat = InputParameter?.Flat
                    };            
                    await _navigationService.Navigate<ContratacionSaludConfirmacionViewModel, ContratacionSaludConfirmacionViewModelArgs>(viewModelArgs);
                }
                else
                {
                    // No arguments are passed to the error screen.
                    await _navigationService.Navigate<ContratacionSaludErrorViewModel>();
                }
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

        IMvxCommand visualizarClaveFirmaCommand;
        /// <summary>
        /// Cached on first access; it toggles whether the signing key is shown in plain text.
        /// </summary>
        public IMvxCommand VisualizarClaveFirmaCommand => visualizarClaveFirmaCommand ?? (visualizarClaveFirmaCommand = new MvxCommand(ExecuteVisualizarClaveFirmaCommand));

        IMvxCommand visualizarClaveSMSCommand;
        /// <summary>
        /// Cached on first access; it toggles whether the SMS code is shown in plain text.
        /// </summary>
        public IMvxCommand VisualizarClaveSMSCommand => visualizarClaveSMSCommand ?? (visualizarClaveSMSCommand = new MvxCommand(ExecuteVisualizarClaveSMSCommand));

        private void ExecuteVisualizarClaveFirmaCommand()
        {
            ClaveFirmaVisible = !ClaveFirmaVisible;
        }

        private void ExecuteVisualizarClaveSMSCommand()
        {
            ClaveSMSVisible = !ClaveSMSVisible;
        }

        private bool claveFirmaVisible;
        /// <summary>
        /// Bound visibility flag for the signing key, flipped by VisualizarClaveFirmaCommand.
        /// </summary>
        public bool ClaveFirmaVisible { get => claveFirmaVisible; set => SetProperty(ref claveFirmaVisible, value); }
        private bool claveSMSVisible;
        /// <summary>
        /// Bound visibility flag for the SMS code, flipped by VisualizarClaveSMSCommand.
        /// </summary>
        public bool ClaveSMSVisible { get => claveSMSVisible; set => SetProperty(ref claveSMSVisible, value); }

        IMvxAsyncCommand _reenviarSMSCommand;

        public IMvxAsyncCommand ReenviarSMSCommand => _reenviarSMSCommand ?? (_reenviarSMSCommand = new MvxAsyncCommand(
             execute: async () =>
             {
                 await ExecuteReenviarSMSCommand();
             },
            canExecute: () =>
            {
                return CanExecuteReenviarSMSCommand();
            }
        ));

        private async Task ExecuteReenviarSMSCommand()
        {
            try
            {
                IsBusy = true;

                // Short pause so the busy indicator can appear before the resend starts.
                await Task.Delay(100);
                // The resend is delegated to the signature control; if Firma is still null, the
                // exception is reported by the catch below.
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
            // Always enabled, even before Firma exists; unlike FirmarCommand, it is not gated on a
            // successful start.
            return true;
        }
    }
}
