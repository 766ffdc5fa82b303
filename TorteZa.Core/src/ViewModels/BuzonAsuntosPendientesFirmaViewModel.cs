/*
 * Runs the signature step for a pending document. Initialize asks the service to start a signature
 * for the selected document id and turns the answer into a FirmaIdentidadViewModel. This view
 * model's sign and resend-SMS commands are then handed to that FirmaIdentidadViewModel before its
 * own initialization runs. Signing delegates to Firma.Firmar. A finalize result goes to the
 * service, and only a Completada state deletes private data and navigates to confirmation. A
 * FirmaIdentidadException is routed back to Firma together with a deferred finalize call.
 * Cancelling asks the user first and closes the wizard only on confirmation.
 */
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Models.Jaltatix;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Documentos;
using MvvmCross;
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Arguments passed in from the detail screen. Flat is set by that screen but is not declared
    /// here, so it comes from BaseViewModelArgs.
    /// </summary>
    public class BuzonAsuntosPendientesFirmaViewModelArgs : BaseViewModelArgs
    {
        public AsuntoListItemViewModel AsuntoSeleccionado { get; set; }

        public BuzonAsuntosPendientesFirmaViewModelArgs() : base()
        {
        }
    }

    public class BuzonAsuntosPendientesFirmaViewModel : BaseReturnableWizardViewModel<BuzonAsuntosPendientesFirmaViewModelArgs>
    {
        #region Properties
        /// <summary>
        /// The signature helper created in InicializarOperacion. It is null before that call
        /// completes, which keeps FirmarCommand disabled.
        /// </summary>
        private FirmaIdentidadViewModel _firma;
        private IMvxAsyncCommand _firmarCommand;
        private IMvxCommand visualizarClaveFirmaCommand;
        private IMvxCommand visualizarClaveSMSCommand;
        private bool claveFirmaVisible;
        private bool claveSMSVisible;
        private IMvxAsyncCommand reenviarSMSCommand;

        public override bool OcultarToolbarInferior => true;
        public override bool UsarAspaParaCancelar => true;

        protected override bool IsNonReturnableCheckpoint => false;

        #endregion

        public BuzonAsuntosPendientesFirmaViewModel()
        {
        }

        /// <summary>
        /// Initialization errors go to HandleTalvotixError, and the finally block always clears
        /// IsBusy.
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

        #region Accesible Properties
        public FirmaIdentidadViewModel Firma
        {
            get => _firma;
            set
            {
                SetProperty(ref _firma, value);
            }
        }
        #endregion

        #region Command properties
        public IMvxAsyncCommand FirmarCommand
        {
            get
            {
                return _firmarCommand ?? (_firmarCommand = new MvxAsyncCommand(
                    async () =>
                    {
                        await ExecuteFirmarCommand();
                    },
                    () => CanExecuteFirmarCommand()));
            }
        }

        private async Task ExecuteFirmarCommand()
        {
            try
            {
                IsBusy = true;

                // A null finalize result skips finalization entirely, and the screen stays where
                // it is.
                OperacionFirmaFinalizar operacionFirmaFinalizar = await Firma.Firmar();
                if (operacionFirmaFinalizar is not null)
                {
                    await OnFinalizarFirmarOk(operacionFirmaFinalizar);
                }
            }
            catch (FirmaIdentidadException ex)
            {
                // The exception carries the finalize operation. It is converted to a service
                // request here, ready to be passed on.
                var manager = Mvx.IoCProvider.Resolve<IAsuntosPendientesManager>();
                var request = ex.OperacionFirmaFinalizar.ToServiceRequest();
                // The finalize call is wrapped in a lambda, so Firma decides whether and when to
                // send it. The screen title is passed along with it.
                await Firma.OnFinalizarFirmarError(() => manager.FinalizarFirmaDocumento(request), Title);
            }
            catch (Exception exception)
            {
                await HandleTalvotixError(exception);
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Guarding against a null Firma keeps the button disabled until InicializarOperacion has
        /// built it.
        /// </summary>
        private bool CanExecuteFirmarCommand()
        {
            return (Firma is not null) && Firma.CanExecuteFirmar();
        }
        #endregion

        /// <summary>
        /// Each step depends on the one before it. The service call supplies the error, message and
        /// signing URL. GetInstance builds Firma from them, the commands are attached, and then
        /// Firma initializes itself.
        /// </summary>
        public async Task InicializarOperacion()
        {
            var manager = Mvx.IoCProvider.Resolve<IAsuntosPendientesManager>();
            IniciarFirmaDocumentoRequest request = new() { IdDocumento = InputParameter?.AsuntoSeleccionado?.Id };

            var response = await manager.IniciarFirmaDocumento(request);

            OperacionFirmaIniciar operacionFirmaIniciar = new OperacionFirmaIniciar()
            {
                Error = response.Error,
                Mensaje = response.Mensaje,
                UrlFirma = response.UrlFirma
            };

            // Receives the localized "Continuar" and "Firma" texts together with the start result.
            Firma = FirmaIdentidadViewModel.GetInstance(operacionFirmaIniciar, GetLocalizedText("Continuar"), GetLocalizedText("Firma"));

            // Firma receives this view model's own command instances, so actions triggered inside
            // it run ExecuteFirmarCommand and ExecuteReenviarSMSCommand here.
            Firma.FirmarCommand = FirmarCommand;
            Firma.ReenviarSMSCommand = ReenviarSMSCommand;

            await Firma.InicializarFirma();
        }

        /// <summary>
        /// Sends the finalize request built from the operation. Any failure goes to
        /// HandleTalvotixError.
        /// </summary>
        public async Task OnFinalizarFirmarOk(OperacionFirmaFinalizar operacionFirmaFinalizar)
        {
            try
            {
                IsBusy = true;

                var manager = Mvx.IoCProvider.Resolve<IAsuntosPendientesManager>();
                var request = operacionFirmaFinalizar.ToServiceRequest();
                var response = await manager.FinalizarFirmaDocumento(request);
                // Any state other than Completada leaves the user on this screen without deleting
                // data or navigating.
                if (response.EstadoFirma == EstadoFirma.Completada)
                {
                    Mvx.IoCProvider.Resolve<IFileService>().DeletePrivateData();

                    // El proceso de firma ha finalizado, navegamos a la pantalla de confirmación.
                    await _navigationService.Navigate<BuzonAsuntosPendientesConfirmacionViewModel>();                    
                }
            }
            catch (Exception exception)
            {
                await HandleTalvotixError(exception);
            }
            finally
            {
                IsBusy = false;
            }
        }

        #region Comandos Visualizar contraseña
        /// <summary>
        /// This toggle and the SMS one below have no can-execute check, so they are always enabled.
        /// Each call flips its visibility flag.
        /// </summary>
        public IMvxCommand VisualizarClaveFirmaCommand
        {
            get
            {
                return visualizarClaveFirmaCommand ?? (visualizarClaveFirmaCommand = new MvxCommand(
                    () =>
                    {
                        ExecuteVisualizarClaveFirmaCommand();
                    }));
            }
        }
        private void ExecuteVisualizarClaveFirmaCommand()
        {
            ClaveFirmaVisible = !ClaveFirmaVisible;
        }

        public IMvxCommand VisualizarClaveSMSCommand
        {
            get
            {
                return visualizarClaveSMSCommand ?? (visualizarClaveSMSCommand = new MvxCommand(
                    () =>
                    {
                        ExecuteVisualizarClaveSMSCommand();
                    }));
            }
        }
        private void ExecuteVisualizarClaveSMSCommand()
        {
            ClaveSMSVisible = !ClaveSMSVisible;
        }

        public bool ClaveFirmaVisible
        {
            get => claveFirmaVisible;
            set
            {
                SetProperty(ref claveFirmaVisible, value);
            }
        }

        public bool ClaveSMSVisible
        {
            get => claveSMSVisible;
            set
            {
                SetProperty(ref claveSMSVisible, value);
            }
        }

        /// <summary>
        /// Resends the SMS through Firma under IsBusy. Errors are reported through
        /// HandleTalvotixError.
        /// </summary>
        public IMvxAsyncCommand ReenviarSMSCommand
        {
            get
            {
                return reenviarSMSCommand ?? (reenviarSMSCommand = new MvxAsyncCommand(
                    async () =>
                    {
                        await ExecuteReenviarSMSCommand();
                    }));
            }
        }

        private async Task ExecuteReenviarSMSCommand()
        {
            try
            {
                IsBusy = true;
                await Task.Delay(100); //necesario para que el botón de pulse horizontal recoja su nuevo estado inicial de nuevo.
                await Firma.ReenviarSMS();
            }
            catch (Exception exception)
            {
                await HandleTalvotixError(exception);
            }
            finally
            {
                IsBusy = false;
            }
        }
        #endregion

        /// <summary>
        /// The &amp;&amp; short-circuits, so the wizard closes only after the user confirms. The
        /// result is true only if the confirmation and the presentation change both return true.
        /// </summary>
        public override async Task<bool> OnCancelRequested()
        {

            return
                await RequestCancelConfirmationFromUser(GetLocalizedSharedText("WizardCancelMessage"), GetLocalizedSharedText("WizardCancelTitle"), GetLocalizedSharedText("WizardCancelYes"), GetLocalizedSharedText("WizardCancelNo"))
                && await _navigationService.ChangePresentation(new CloseWizardPresentationHint(false));
        }
    }
}
