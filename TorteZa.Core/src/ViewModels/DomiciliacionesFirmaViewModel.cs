/*
 * Runs the signing step of a direct-debit wizard that either moves direct debits to a new charge
 * account or cancels them, for one debit or several in one request. Initialize reads
 * TipoModificacion and EsOperacionMultiple and uses them to pick a manager and a start call. It
 * stores the returned operation id and builds a FirmaIdentidadViewModel wired to this class's sign
 * and resend-SMS commands. FirmarCommand re-reads the same two values so the operation is finished
 * through the matching manager method. A server error status leads to the error screen; otherwise
 * the confirmation screen opens with the stored id. Analytics states are sent on entry, on success
 * and on error.
 */
using TorteZa.Core.JaltatixManagers.Domiciliaciones;
using TorteZa.Core.Messages;
using TorteZa.Core.Models.Jaltatix;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using TorteZa.Core.Services.AdobeAnalyticsService;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Domiciliaciones;
using Microsoft.Extensions.Logging;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using MvvmCross.Plugin.Messenger;
using MvvmCross.ViewModels;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Wizard step whose input argument carries the modification data, the analytics Flat data and
    /// the multiple-operation flag.
    /// </summary>
    public class DomiciliacionesFirmaViewModel: BaseReturnableWizardViewModel<DomiciliacionesFirmaViewModelArgs>
    {
        /// <summary>
        /// Operation id returned by whichever start call ran in Initialize; it is read only when
        /// building the confirmation screen arguments.
        /// </summary>
        public string _idOperacion { get; set; }
        protected override bool IsNonReturnableCheckpoint => true;

        public override bool UsarAspaParaCancelar => true;

        public DomiciliacionesFirmaViewModel() : base()
        {
        }

        /// <summary>
        /// Runs the base initialization first, then starts the server operation while IsBusy is
        /// true. Any exception from the start calls or the analytics step goes to
        /// HandleTalvotixError with its second argument true. The finally block clears IsBusy on
        /// both success and failure.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;

                // A missing input argument counts as a single operation, so the single-debit
                // branches are used.
                EsOperacionMultiple = InputParameter?.EsOperacionMultiple ?? false;

                // Only Modificar takes the modify path; any other value, including a null
                // Modificacion, takes the cancel path.
                if (InputParameter?.Modificacion?.TipoModificacion == DomiciliacionTipoModificacion.Modificar) 
                { 
                    Title = GetLocalizedText("TitleModificar");
                    await InicializarOperacionModificar(); 
                }
                else {
                    Title = GetLocalizedText("TitleCancelar");
                    await InicializarOperacionCancelar(); 
                }

                // Reached only when starting the operation did not throw, so entry analytics are
                // not sent for a failed start.
                RegistrarFirma();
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

		#region Inicializar
        /// <summary>
        /// Starts a charge-account change on the server and prepares the signing view model from
        /// the response. With one debit, the request is filled field by field from the first list
        /// entry. With several, the manager builds the request entries from the whole list. Both
        /// paths use the same old and new IBANs.
        /// </summary>
        private async Task InicializarOperacionModificar()
        {
            var _managerModificarDomiciliaciones = Mvx.IoCProvider.Resolve<IDomiciliacionesModificarManager>();

            IniciarOperacionResponse response;

            // Si tenemos una única domiciliación, aplicamos la operativa normal
            if (!EsOperacionMultiple)
            {

                var operacion = new IniciarOperacionModificarDomiciliacionRequest();
                // The old IBAN comes from CuentaOrigen and the new one from CuentaDestino.
                operacion.IbanCuentaCargoAnterior = InputParameter.Modificacion.CuentaOrigen.Iban;
                operacion.IbanCuentaCargoNueva = InputParameter.Modificacion.CuentaDestino.Iban;

                // Single mode reads only entry 0; an empty list throws here, and Initialize's
                // handler catches the exception.
                operacion.FechaUltimoRecibo = InputParameter.Modificacion.Domiciliaciones[0].FechaUltimaOperacion;
                operacion.TitularDomiciliacion = InputParameter.Modificacion.Domiciliaciones[0].Titular;
                operacion.NumeroServicio = InputParameter.Modificacion.Domiciliaciones[0].NumeroServicio;
                operacion.ReferenciaAbonado = InputParameter.Modificacion.Domiciliaciones[0].NumeroAbonado;
                operacion.ReferenciaDomiciliacion = InputParameter.Modificacion.Domiciliaciones[0].ReferenciaDomiciliacion;
                operacion.ReferenciaMandato = InputParameter.Modificacion.Domiciliaciones[0].ReferenciaMandato;
                operacion.TipoDomiciliacion = InputParameter.Modificacion.Domiciliaciones[0].TipoDomiciliacion;
                // The debit's Ordenante is sent as the request's Emisora.
                operacion.Emisora = InputParameter.Modificacion.Domiciliaciones[0].Ordenante;

                response = await _managerModificarDomiciliaciones.IniciarOperacionModificarDomiciliacion(operacion);
                _idOperacion = response.IdOperacion;
            }
            else
            {
                var operacionMultiple = new IniciarOperacionModificarDomiciliacionesMultiplesRequest();
                // Every entry in the list is mapped together with the same origin and destination
                // IBANs.
                operacionMultiple.Domiciliaciones = _managerModificarDomiciliaciones.MappingDomiciliaciones(InputParameter.Modificacion.Domiciliaciones, InputParameter.Modificacion.CuentaOrigen.Iban, InputParameter.Modificacion.CuentaDestino.Iban);
                response = await _managerModificarDomiciliaciones.IniciarOperacionFirmaModificacionMultiple(operacionMultiple);
                _idOperacion = response.IdOperacion;
            }

            // Both branches return the same response type, so one shape is built from its error,
            // signing URL and id.
            var operacionFirmaIniciar = new OperacionFirmaIniciar
            {
                Error = response.Error,
                UrlFirma = response.UrlFirma,
                IdOperacion = response.IdOperacion
            };

            Firma = FirmaIdentidadViewModel.GetInstance(operacionFirmaIniciar, GetLocalizedText("Confirmar"), GetLocalizedText("ClaveFirma"));
            // The commands are attached before InicializarFirma, so the signing control calls back
            // into FirmarExecute and ExecuteReenviarSMSCommand on this class.
            Firma.FirmarCommand = FirmarCommand;
            Firma.ReenviarSMSCommand = ReenviarSMSCommand;
            await Firma.InicializarFirma();
        }

        /// <summary>
        /// Follows the same flow as the modify initializer, but only the current charge account is
        /// sent, because cancelling has no destination account.
        /// </summary>
        private async Task InicializarOperacionCancelar()
        {
            var _managerCancelarDomiciliaciones = Mvx.IoCProvider.Resolve<IDomiciliacionesCancelarManager>();

            IniciarOperacionResponse response;

            // Si tenemos una única domiciliación, aplicamos la operativa normal
            if (!EsOperacionMultiple)
            {

                var operacion = new IniciarOperacionCancelarDomiciliacionRequest();
                operacion.IbanCuentaCargoAnterior = InputParameter.Modificacion.CuentaOrigen.Iban;

                operacion.FechaUltimoRecibo = InputParameter.Modificacion.Domiciliaciones[0].FechaUltimaOperacion;
                operacion.TitularDomiciliacion = InputParameter.Modificacion.Domiciliaciones[0].Titular;
                operacion.NumeroServicio = InputParameter.Modificacion.Domiciliaciones[0].NumeroServicio;
                operacion.ReferenciaAbonado = InputParameter.Modificacion.Domiciliaciones[0].NumeroAbonado;
                operacion.ReferenciaDomiciliacion = InputParameter.Modificacion.Domiciliaciones[0].ReferenciaDomiciliacion;
                operacion.ReferenciaMandato = InputParameter.Modificacion.Domiciliaciones[0].ReferenciaMandato;
                operacion.TipoDomiciliacion = InputParameter.Modificacion.Domiciliaciones[0].TipoDomiciliacion;
                operacion.Emisora = InputParameter.Modificacion.Domiciliaciones[0].Ordenante;

                response = await _managerCancelarDomiciliaciones.IniciarOperacionCancelarDomiciliacion(operacion);
                _idOperacion = response.IdOperacion;
            }
            else
            {
                var operacionMultiple = new IniciarOperacionCancelarMultiplesDomiciliacionesRequest();
                // The mapping gets only the origin IBAN, unlike the modify mapping.
                operacionMultiple.Domiciliaciones = _managerCancelarDomiciliaciones.MappingDomiciliaciones(InputParameter.Modificacion.Domiciliaciones, InputParameter.Modificacion.CuentaOrigen.Iban);
                response = await _managerCancelarDomiciliaciones.IniciarOperacionCancelarMultiplesDomiciliaciones(operacionMultiple);
                _idOperacion = response.IdOperacion;
            }

            var operacionFirmaIniciar = new OperacionFirmaIniciar
            {
                Error = response.Error,
                UrlFirma = response.UrlFirma,
                IdOperacion = response.IdOperacion
            };

            Firma = FirmaIdentidadViewModel.GetInstance(operacionFirmaIniciar, GetLocalizedText("Confirmar"), GetLocalizedText("ClaveFirma"));
            Firma.FirmarCommand = FirmarCommand;
            Firma.ReenviarSMSCommand = ReenviarSMSCommand;
            await Firma.InicializarFirma();
        }
        #endregion

        private FirmaIdentidadViewModel _firma;
        /// <summary>
        /// Stays null until an initializer succeeds; CanFirmarExecute checks for that so signing
        /// stays disabled until then.
        /// </summary>
        public FirmaIdentidadViewModel Firma
        {
            get => _firma;
            set => SetProperty(ref _firma, value);
        }

        private IMvxCommand visualizarClaveFirmaCommand;
        /// <summary>
        /// Created on first access; each execution switches the signing key field between hidden
        /// and shown.
        /// </summary>
        public IMvxCommand VisualizarClaveFirmaCommand => visualizarClaveFirmaCommand ??= new MvxCommand(ExecuteVisualizarClaveFirmaCommand);
        private void ExecuteVisualizarClaveFirmaCommand()
        {
            ClaveFirmaVisible = !ClaveFirmaVisible;
        }

        private IMvxCommand visualizarClaveSMSCommand;
        /// <summary>
        /// Created on first access; each execution switches the SMS code field between hidden and
        /// shown.
        /// </summary>
        public IMvxCommand VisualizarClaveSMSCommand => visualizarClaveSMSCommand ??= new MvxCommand(ExecuteVisualizarClaveSMSCommand);
        private void ExecuteVisualizarClaveSMSCommand()
        {
            ClaveSMSVisible = !ClaveSMSVisible;
        }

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

        private IMvxAsyncCommand reenviarSMSCommand;
        public IMvxAsyncCommand ReenviarSMSCommand => reenviarSMSCommand ??= new MvxAsyncCommand(async () => await ExecuteReenviarSMSCommand());
        /// <summary>
        /// Asks the signing view model to send the SMS again, with IsBusy set for the whole call.
        /// Errors are passed to HandleTalvotixError with its default handling.
        /// </summary>
        private async Task ExecuteReenviarSMSCommand()
        {
            try
            {
                IsBusy = true;

                // Espero un tiempo para que el valor del check de campo obligatorio se actualice
                await Task.Delay(100);

                // Runs after the short delay above, so the resend sees the updated field state.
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

        private IMvxAsyncCommand _firmarCommand;
        /// <summary>
        /// Can run only when Firma exists and Firma itself reports that it is ready to sign.
        /// </summary>
        public IMvxAsyncCommand FirmarCommand => _firmarCommand ??= new MvxAsyncCommand(async () => await FirmarExecute(), () => CanFirmarExecute());

        /// <summary>
        /// Signs through Firma and then finishes the operation. A FirmaIdentidadException still
        /// finishes the operation on the server, through Firma's error handler. Any other exception
        /// is tracked in analytics and then handled. IsBusy is cleared in every case.
        /// </summary>
        private async Task FirmarExecute()
        {
            OperacionFirmaFinalizar operacionFirmaFinalizar = null;
            try
            {
                IsBusy = true;

                operacionFirmaFinalizar = await Firma.Firmar();
                // A null result leaves the screen as it is: nothing is finalized and nothing
                // navigates.
                if (operacionFirmaFinalizar != null)
                {                    
                    await OnFinalizarFirmarOk(operacionFirmaFinalizar);
                }
            }
            catch (FirmaIdentidadException fex)
            {
                // The same two checks as in Initialize choose among four finish calls, so the
                // finish call matches the start call. Firma.OnFinalizarFirmarError receives a
                // delegate that sends the exception's OperacionFirmaFinalizar, together with the
                // screen title.
                if (InputParameter?.Modificacion?.TipoModificacion == DomiciliacionTipoModificacion.Modificar)
                {
                    var _managerModificarDomiciliaciones = Mvx.IoCProvider.Resolve<IDomiciliacionesModificarManager>();
                    if (!EsOperacionMultiple)
                    {
                        await Firma.OnFinalizarFirmarError(async () => await _managerModificarDomiciliaciones.FinalizarOperacionModificarDomiciliacion(fex.OperacionFirmaFinalizar.ToServiceRequest()), this.Title);
                    }
                    else
                    {
                        await Firma.OnFinalizarFirmarError(async () => await _managerModificarDomiciliaciones.FinalizarOperacionFirmaModificacionMultiple(fex.OperacionFirmaFinalizar.ToServiceRequest()), this.Title);
                    }
                }
                else
                {
                    var _managerCancelarDomiciliaciones = Mvx.IoCProvider.Resolve<IDomiciliacionesCancelarManager>();
                    if (!EsOperacionMultiple)
                    {
                        await Firma.OnFinalizarFirmarError(async () => await _managerCancelarDomiciliaciones.FinalizarOperacionCancelarDomiciliacion(fex.OperacionFirmaFinalizar.ToServiceRequest()), this.Title);
                    }
                    else
                    {
                        await Firma.OnFinalizarFirmarError(async () => await _managerCancelarDomiciliaciones.FinalizarOperacionCancelarMultiplesDomiciliaciones(fex.OperacionFirmaFinalizar.ToServiceRequest()), this.Title);
                    }
                }
            }
            catch (Exception ex)
            {
                // Analytics are recorded before the handler runs, so the error is tracked even if
                // the handler navigates or shows a dialog.
                RegistrarFirmaError(ex);
                await HandleTalvotixError(ex);
            }
            finally
            {
                IsBusy = false;
            }
        }        

        private bool CanFirmarExecute()
        {
            return Firma != null && Firma.CanExecuteFirmar();
        }

        /// <summary>
        /// Sends the signed result to the finish call that matches the start path. An
        /// EstadoFirma.Error status marks the outcome as failed. Exceptions here are handled
        /// locally, so FirmarExecute does not see them and no error analytics are sent for them.
        /// </summary>
        public async Task OnFinalizarFirmarOk(OperacionFirmaFinalizar operacionFirmaFinalizar)
        {
            try
            {
                var error = false;

                if (InputParameter?.Modificacion?.TipoModificacion == DomiciliacionTipoModificacion.Modificar)
                {
                    var _managerModificarDomiciliaciones = Mvx.IoCProvider.Resolve<IDomiciliacionesModificarManager>();

                    if(!EsOperacionMultiple)
                    {
                        var response = await _managerModificarDomiciliaciones.FinalizarOperacionModificarDomiciliacion(operacionFirmaFinalizar.ToServiceRequest());
                        if (response.EstadoFirma == EstadoFirma.Error) { error = true; }
                    }
                    else
                    {
                        // Enviar todas las domiciliaciones a la vez                    
                        var response = await _managerModificarDomiciliaciones.FinalizarOperacionFirmaModificacionMultiple(operacionFirmaFinalizar.ToServiceRequest());
                        if (response.EstadoFirma == EstadoFirma.Error) { error = true; }
                    }                    
                }
                else
                {
                    var _managerCancelarDomiciliaciones = Mvx.IoCProvider.Resolve<IDomiciliacionesCancelarManager>();

                    if (!EsOperacionMultiple)
                    {
                        var response = await _managerCancelarDomiciliaciones.FinalizarOperacionCancelarDomiciliacion(operacionFirmaFinalizar.ToServiceRequest());
                        if (response.EstadoFirma == EstadoFirma.Error) { error = true; }
                    }
                    else
                    {
                        var response = await _managerCancelarDomiciliaciones.FinalizarOperacionCancelarMultiplesDomiciliaciones(operacionFirmaFinalizar.ToServiceRequest());
                        if (response.EstadoFirma == EstadoFirma.Error) { error = true; }
                    }                    
                }

                if (error)
                {
                    // The early return skips both the confirmation screen and the success
                    // analytics.
                    await _navigationService.Navigate<DomiciliacionesErrorViewModel>();
                    return;
                }

                // The confirmation screen gets the id stored at start rather than an id from the
                // finish response.
                var viewModelArgs = new DomiciliacionesConfirmacionViewModelArgs() { Modificacion = InputParameter?.Modificacion, Flat = InputParameter?.Flat, IdOperacion = _idOperacion, EsOperacionMultiple = EsOperacionMultiple };
                await _navigationService.Navigate<DomiciliacionesConfirmacionViewModel, DomiciliacionesConfirmacionViewModelArgs>(viewModelArgs);

                // Sent only after navigation to the confirmation screen has completed without
                // throwing.
                RegistrarFirmaOK();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        /// <summary>
        /// Asks the user to confirm leaving. Yes closes the wizard with
        /// CloseWizardPresentationHint(false) and returns the result of ChangePresentation. No
        /// returns false and the step stays open.
        /// </summary>
        public override async Task<bool> OnCancelRequested()
        {
            var salir = await RequestCancelConfirmationFromUser(GetLocalizedSharedText("RecibosCancelProcessMessage"), GetLocalizedSharedText("RecibosCancelProcessTitle"), GetLocalizedSharedText("Si"), GetLocalizedSharedText("No"));
            if (salir)
            {
                return await _navigationService.ChangePresentation(new CloseWizardPresentationHint(false));
            }
            return salir;
        }
        #region DataLayer
        /// <summary>
        /// No data layer comes from this method; analytics for this step are sent directly by the
        /// Registrar methods through TrackState.
        /// </summary>
        public override Dictionary<string, string> GenerarDataLayer()
        {
            return null;
        }

        /// <summary>
        /// Tracks step 4 with status "en curso" and event 4. The origin account alias is first
        /// written into Flat.ProductName, so the builder below and the success tracking read it.
        /// Flat is dereferenced without a null check on that line, so a null Flat throws into
        /// Initialize's handler.
        /// </summary>
        private void RegistrarFirma()
        {
            InputParameter.Flat.ProductName = InputParameter?.Modificacion?.CuentaOrigen?.Alias;

            TrackState(new DataLayerBuilder()
                .WithSubsections("cuentas", "domiciliaciones", "4 firma")
                .WithProductType("cuentas")
                .WithProductName(InputParameter?.Flat?.ProductName)
                .WithProductCode("")
                .WithTransactionID(InputParameter?.Flat?.TransactionId)
                .WithProcessStep("4")
                .WithProcessType("operativa cliente")
                .WithProcessName(InputParameter?.Flat?.ProcessName)
                .WithProcessStatus("en curso")
                .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                .WithEvent(4, InputParameter?.Flat?.TransactionId)
                .Build());
        }

        /// <summary>
        /// Tracks step 5 with status "completado" and event 13, using the ProductName written on
        /// entry.
        /// </summary>
        private void RegistrarFirmaOK()
        {
            TrackState(new DataLayerBuilder()
                .WithSubsections("cuentas", "domiciliaciones", "5 operacion ok")
                .WithProductType("cuentas")
                .WithProductName(InputParameter?.Flat?.ProductName)
                .WithProductCode("")
                .WithTransactionID(InputParameter?.Flat?.TransactionId)
                .WithProcessStep("5")
                .WithProcessType("operativa cliente")
                .WithProcessName(InputParameter?.Flat?.ProcessName)
                .WithProcessStatus("completado")
                .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                .WithEvent(13, InputParameter?.Flat?.TransactionId)
                .Build());
        }

        /// <summary>
        /// Puts the exception's message and type into the subsections and the page content type.
        /// Unlike the other two trackers, it sends no process step, status or event.
        /// </summary>
        private void RegistrarFirmaError(Exception ex)
        {
            InputParameter.Flat.ProductName = InputParameter?.Modificacion?.CuentaOrigen?.Alias;

            TrackState(new DataLayerBuilder()
                .WithSubsections("cuentas", "domiciliaciones", "error", DataLayerBuilder.GetErrorMessage(ex))
                .WithPageContentType("error:" + DataLayerBuilder.GetErrorType(ex))
                .WithProductType("cuentas")
                .WithProductName(InputParameter?.Flat?.ProductName)
                .WithProductCode("")
                .WithTransactionID(InputParameter?.Flat?.TransactionId)
                .WithProcessType("operativa cliente")
                .WithProcessName(InputParameter?.Flat?.ProcessName)
                .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                .Build());
        }
        #endregion


        private bool _EsOperacionMultiple;
        /// <summary>
        /// Set once in Initialize. Every start and finish branch reads it, along with the
        /// confirmation arguments.
        /// </summary>
        public bool EsOperacionMultiple
        {
            get => _EsOperacionMultiple;
            set => SetProperty(ref _EsOperacionMultiple, value);
        }

    }
}
