/*
 * Runs the signing step of a youth account opening wizard. On initialization it records a step-2
 * analytics state and asks the accounts manager to start the operation named in the incoming args.
 * If that succeeds, it builds a FirmaIdentidadViewModel from the start response and hands this
 * class's sign and resend-SMS commands to it. When the user signs, the payload from Firma.Firmar
 * is sent back through FinalizarFirmaAlta: an ACEPTADO state opens confirmation with the new
 * account number, and any other state, a signature exception or a server error leads to error
 * handling plus an error analytics state. _responseIniciar is set by the start call and read by
 * both finalize paths, so signing depends on InicializarOperacion having completed.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using TorteZa.Core.Services.AdobeAnalyticsService;
using TorteZa.Core.JaltatixManagers;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas.AltaCuenta;
using TorteZa.Core.Models;
using TorteZa.Core.Models.Jaltatix;
using MvvmCross.Commands;
using TorteZa.Core.Presenters;
using MvvmCross.Base;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Input for this step: the operation id sent to the start call, plus holder details that are
    /// not used here and are forwarded unchanged to the confirmation screen.
    /// </summary>
    public class ContratacionCuentaJovenFirmaViewModelArgs : BaseViewModelArgs
    {
        public Guid IdOperacion { get; set; }
        public string Titular { get; set; }
        public string DNI { get; set; }
        public string FechaContratacion { get; set; }
    }
    /// <summary>
    /// Signing step: starts the signing operation on the server, hosts the identity and SMS
    /// signature view model, and finishes the signature to reach confirmation or the error screen.
    /// </summary>
    public class ContratacionCuentaJovenFirmaViewModel : BaseReturnableWizardViewModel<ContratacionCuentaJovenFirmaViewModelArgs>
    {
        /// <summary>
        /// Start response kept for the whole screen; its IdOperacion becomes the OperacionId of
        /// every finalize request, on both success and error.
        /// </summary>
        private IniciarOperacionResponse _responseIniciar;
        private readonly IAltaCuentasManager _altaCuentasManager;
        /// <summary>
        /// Stays null until the start call succeeds, which keeps the sign command disabled and
        /// makes resend throw.
        /// </summary>
        private FirmaIdentidadViewModel _firma;

        protected override bool IsNonReturnableCheckpoint => true;

        public override bool UsarAspaParaCancelar => true;

        public ContratacionCuentaJovenFirmaViewModel()
        {
            // Resolved from the MvvmCross IoC container in the parameterless constructor, so
            // IAltaCuentasManager must be registered before this view model is created.
            _altaCuentasManager = MvvmCross.Mvx.IoCProvider.Resolve<IAltaCuentasManager>();
        }

        /// <summary>
        /// Any exception from starting the operation is passed to HandleTalvotixError with a second
        /// argument of true, unlike the other handlers here. IsBusy is still cleared in finally.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");

                // Step 2 is tracked before the operation is started, so it is recorded even if
                // starting fails.
                RegistrarFirmaContratacionCuentaJovenFlat();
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

        /// <summary>
        /// SetProperty raises change notification, so a view bound to Firma picks up the instance
        /// created after the start call.
        /// </summary>
        public FirmaIdentidadViewModel Firma
        {
            get
            {
                return _firma;
            }
            set
            {
                SetProperty(ref _firma, value);
            }
        }

        private IMvxAsyncCommand _firmarCommand;

        public IMvxAsyncCommand FirmarCommand
        {
            get
            {
                // Created once and cached. The can-execute delegate runs on every query, so it
                // reads the current Firma rather than the value at creation time.
                _firmarCommand = _firmarCommand ?? new MvxAsyncCommand(async () => await ExecuteFirmarCommand(),
                    () => CanExecuteFirmarCommand());
                return _firmarCommand;
            }
        }

        /// <summary>
        /// Success and signature failure take separate routes. A null payload does nothing, a
        /// payload is finalized through OnFinalizarFirmarOk, and a FirmaIdentidadException is
        /// finalized with its error data. Any other exception skips finalization entirely.
        /// </summary>
        private async Task ExecuteFirmarCommand()
        {
            try
            {
                IsBusy = true;
                CargandoStr = GetLocalizedSharedText("ProcesandoSolicitud");
                // The payload's ErrorCode, ErrorText, SegundoFactor and FirmaToken are copied
                // field for field into the finalize request.
                var operacionFirmaFinalizar = await this.Firma.Firmar();

                // A null result means the signature did not complete and nothing is finalized;
                // failures arrive as FirmaIdentidadException instead.
                if (operacionFirmaFinalizar != null)
                {
                    await this.OnFinalizarFirmarOk(operacionFirmaFinalizar);
                }


            }
            catch (FirmaIdentidadException fex)
            {
                // Even on a failed signature the server operation is finalized with the error code
                // and text, so it is closed rather than left open.
                var request = new FinalizarOperacionRequest()
                {
                    ErrorCode = fex.OperacionFirmaFinalizar.ErrorCode,
                    ErrorText = fex.OperacionFirmaFinalizar.ErrorText,
                    OperacionId = _responseIniciar.IdOperacion.ToString(),
                    SegundoFactor = fex.OperacionFirmaFinalizar.SegundoFactor,
                    Token = fex.OperacionFirmaFinalizar.FirmaToken
                };

                // The finalize call is passed as a delegate, together with the screen title, so
                // the signature view model controls when it runs. The error analytics state is
                // recorded only after that call returns.
                await Firma.OnFinalizarFirmarError(async () => await _altaCuentasManager.FinalizarFirmaAlta(request), Title);
                RegistrarErrorContratacionCuentaJovenFlat(fex);
            }
            catch (Exception ex)
            {
                // Covers failures from Firmar other than FirmaIdentidadException. Exceptions
                // raised while finalizing a successful signature are already caught inside
                // OnFinalizarFirmarOk and never reach here.
                await HandleTalvotixError(ex);
            }
            finally
            {
                // Runs on every path, so the busy flag and loading text are reset even after
                // navigation or a handled error.
                IsBusy = false;
                CargandoStr = string.Empty;
            }
        }

        private bool CanExecuteFirmarCommand()
        {
            // Firma is null until the operation starts without error, so the command stays
            // disabled until then.
            return this.Firma != null && this.Firma.CanExecuteFirmar();
        }

        /// <summary>
        /// Public, and it does not catch exceptions itself. When called from Initialize, exceptions
        /// from the start call or from InicializarFirma are handled there.
        /// </summary>
        public async Task InicializarOperacion()
        {
            var startRequest = new IniciarAltaCuentaRequest()
            {
                IdOperacion = InputParameter.IdOperacion,
            };
            // The result is stored before the Error check, so the field holds the response even
            // when an error was reported.
            _responseIniciar = await _altaCuentasManager.IniciarOperacionAltaCuenta(startRequest);

            // A server-reported error in the start response goes straight to the error screen and
            // Firma is never created.
            if (_responseIniciar.Error)
            {
                RegistrarErrorContratacionCuentaJovenFlat(_responseIniciar.Mensaje);
                await _navigationService.Navigate<ContratacionCuentaJovenErrorViewModel>();
            }
            else
            {
                // In this branch Error is always false, so the model passes Mensaje and the
                // signing URL to the signature view model without an error flag.
                var model = new OperacionFirmaIniciar()
                {
                    Error = _responseIniciar.Error,
                    Mensaje = _responseIniciar.Mensaje,
                    UrlFirma = _responseIniciar.UrlFirma
                };

                // Receives two localized texts, "Continuar" and "Firma", looked up through this
                // screen's own resources.
                this.Firma = FirmaIdentidadViewModel.GetInstance(model, GetLocalizedText("Continuar"), GetLocalizedText("Firma"));
                // The signature view model reuses this screen's commands so its buttons run this
                // view model's finalize and resend logic.
                this.Firma.FirmarCommand = this.FirmarCommand;
                this.Firma.ReenviarSMSCommand = this.ReenviarSMSCommand;
                // Runs after the commands are assigned, so any use of them during its
                // initialization already points at this view model.
                await this.Firma.InicializarFirma();

            }
        }

        /// <summary>
        /// Uses IsBusyDocumento and its own loading text on top of the IsBusy set by the caller.
        /// Exceptions are handled here, so the caller's catch blocks never see them.
        /// </summary>
        public async Task OnFinalizarFirmarOk(OperacionFirmaFinalizar operacionFirmaFinalizar)
        {
            try
            {
                IsBusyDocumento = true;
                CargandoStr = GetLocalizedText("Procesando");
                // Built in the same way as the request in the FirmaIdentidadException path; only
                // the source of the payload differs.
                var request = new FinalizarOperacionRequest()
                {
                    ErrorCode = operacionFirmaFinalizar.ErrorCode,
                    ErrorText = operacionFirmaFinalizar.ErrorText,
                    OperacionId = _responseIniciar.IdOperacion.ToString(),
                    SegundoFactor = operacionFirmaFinalizar.SegundoFactor,
                    Token = operacionFirmaFinalizar.FirmaToken
                };

                var finalizarFirmaResponse = await _altaCuentasManager.FinalizarFirmaAlta(request);
                // Only an ACEPTADO signature counts as success; any other state, including pending
                // ones, goes to the error screen.
                if (finalizarFirmaResponse.EstadoFirma == EstadoFirma.ACEPTADO)
                {
                    // Forwards the operation id, holder data and Flat from the input, adding the
                    // CuentaContratacionCcc returned by the finalize call. For example, an
                    // ACEPTADO response opens confirmation with the input's holder and DNI plus
                    // the returned account number.
                    var args = new ContratacionCuentaJovenConfirmacionViewModelArgs()
                    {
                        IdOperacion = InputParameter.IdOperacion,
                        Titular = InputParameter?.Titular,
                        DNI = InputParameter?.DNI,
                        FechaContratacion = InputParameter?.FechaContratacion,
                        NumeroCuenta = finalizarFirmaResponse.CuentaContratacionCcc,
                        Flat = InputParameter?.Flat
                };

                await _navigationService.Navigate<ContratacionCuentaJovenConfirmacionViewModel, ContratacionCuentaJovenConfirmacionViewModelArgs>(args);
                }
                else
                {
                    // The server's Mensaje becomes both the error content type and a subsection of
                    // the analytics state before the error screen opens.
                    RegistrarErrorContratacionCuentaJovenFlat(finalizarFirmaResponse.Mensaje);
                    await _navigationService.Navigate<ContratacionCuentaJovenErrorViewModel>();
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
            finally
            {
                IsBusyDocumento = false;
            }
        }

        //Visualizar/Ocultar ClaveFirma
        private IMvxCommand visualizarClaveFirmaCommand;
        public IMvxCommand VisualizarClaveFirmaCommand
        {
            get
            {
                // Created lazily and cached. Each execution toggles ClaveFirmaVisible, so two taps
                // return it to its starting state.
                return visualizarClaveFirmaCommand ?? (visualizarClaveFirmaCommand = new MvxCommand(ExecuteVisualizarClaveFirmaCommand));
            }
        }

        private void ExecuteVisualizarClaveFirmaCommand()
        {
            this.ClaveFirmaVisible = !this.ClaveFirmaVisible;
        }

        //Visualizar/Ocultar ClaveSMS
        private IMvxCommand visualizarClaveSMSCommand;
        public IMvxCommand VisualizarClaveSMSCommand
        {
            get
            {
                // Same lazy pattern as the signature key command, toggling ClaveSMSVisible
                // instead.
                return visualizarClaveSMSCommand ?? (visualizarClaveSMSCommand = new MvxCommand(ExecuteVisualizarClaveSMSCommand));
            }
        }

        private void ExecuteVisualizarClaveSMSCommand()
        {
            this.ClaveSMSVisible = !this.ClaveSMSVisible;
        }

        /// <summary>
        /// Both visibility flags start hidden.
        /// </summary>
        private bool claveFirmaVisible = false;
        public bool ClaveFirmaVisible
        {
            get { return claveFirmaVisible; }
            set { SetProperty(ref claveFirmaVisible, value); }
        }

        private bool claveSMSVisible = false;
        public bool ClaveSMSVisible
        {
            get { return claveSMSVisible; }
            set { SetProperty(ref claveSMSVisible, value); }
        }

        private IMvxAsyncCommand reenviarSMSCommand;
        public IMvxAsyncCommand ReenviarSMSCommand
        {
            // Cached, with no can-execute predicate, so it stays enabled even before Firma exists.
            // If Firma is null, the call below throws and the catch block handles it.
            get => reenviarSMSCommand ?? (reenviarSMSCommand = new MvxAsyncCommand(async () => await ExecuteReenviarSMSCommand()));
        }

        private async Task ExecuteReenviarSMSCommand()
        {
            try
            {
                IsBusy = true;
                // Short delay before resending, apparently to let the busy indicator render; it
                // adds no retry logic.
                await Task.Delay(100);
                await this.Firma.ReenviarSMS();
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

        //--------------------------------------------------
        //Implementación Adobe analytics
        //--------------------------------------------------
        public override Dictionary<string, string> GenerarDataLayer()
        {
            return null; //Se genera estado a estado
        }

        private void RegistrarFirmaContratacionCuentaJovenFlat()
        {
            // Step-2 state sent with status "en curso" and event 2 keyed to the transaction id.
            // When InputParameter or Flat is null, the ?. chains pass null for the product and
            // process fields instead of throwing.
            TrackState(new DataLayerBuilder()
                .WithSubsections("cuentas", "contratacion cuenta joven", "2 firma", "", "", "")
                .WithProductName(InputParameter?.Flat?.ProductName)
                .WithProductType("cuentas")
                .WithProductArea("particulares")
                .WithProductCode(InputParameter?.Flat?.ProductCode)
                .WithTransactionID(InputParameter?.Flat?.TransactionId)
                .WithProcessStep("2")
                .WithProcessType("contratacion")
                .WithProcessName(InputParameter?.Flat?.ProcessName)
                .WithProcessStatus(Constants.Datalayer.VALUE_PROCESSSTATUS_ENCURSO)
                .WithProcessTerm("en solitario")
                .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                .WithEvent(2, InputParameter?.Flat?.TransactionId)
                .Build());
        }

        /// <summary>
        /// The error type and message come from DataLayerBuilder helpers applied to the exception.
        /// Unlike the step state, it sends no process step, status or event.
        /// </summary>
        private void RegistrarErrorContratacionCuentaJovenFlat(FirmaIdentidadException fex)
        {
            TrackState(new DataLayerBuilder()
                .WithPageContentType("error:" + DataLayerBuilder.GetErrorType(fex))
                .WithSubsections("cuentas", "contratacion cuenta joven", "error", DataLayerBuilder.GetErrorMessage(fex), "", "")
                .WithProductName(InputParameter?.Flat?.ProductName)
                .WithProductType("cuentas")
                .WithProductArea("particulares")
                .WithProductCode(InputParameter?.Flat?.ProductCode)
                .WithTransactionID(InputParameter?.Flat?.TransactionId)
                .WithProcessType("contratacion")
                .WithProcessName(InputParameter?.Flat?.ProcessName)
                .WithProcessTerm("en solitario")
                .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                .Build());
        }

        /// <summary>
        /// A null error still produces the content type "error:", because string concatenation
        /// treats null as empty. A message such as "X" gives "error:X" and also appears as the
        /// fourth subsection.
        /// </summary>
        private void RegistrarErrorContratacionCuentaJovenFlat(string error)
        {
            TrackState(new DataLayerBuilder()
                .WithPageContentType("error:" + error)
                .WithSubsections("cuentas", "contratacion cuenta joven", "error", error, "", "")
                .WithProductName(InputParameter?.Flat?.ProductName)
                .WithProductType("cuentas")
                .WithProductArea("particulares")
                .WithProductCode(InputParameter?.Flat?.ProductCode)
                .WithTransactionID(InputParameter?.Flat?.TransactionId)
                .WithProcessType("contratacion")
                .WithProcessName(InputParameter?.Flat?.ProcessName)
                .WithProcessTerm("en solitario")
                .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                .Build());
        }
    }
}
