using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.OperacionesMetas;
using TorteZa.Core.Converters;
using TorteZa.Core.JaltatixManagers.Meta;
using TorteZa.Core.Models.Jaltatix;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using MvvmCross;
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Signature step of the card round-up wizard: starts the operation on load, has the customer
    /// sign it through FirmaIdentidadViewModel, then always moves on to the confirmation screen,
    /// with HasError marking any failure.
    /// </summary>
    public class AgregarMetodoAhorroRedondeoFirmaViewModel : BaseWizardViewModel<AgregarMetodoAhorroRedondeoFirmaViewModelArgs>
    {
        /// <summary>
        /// Kept after start-up because both the error path and the success path pass its
        /// IdOperacion on to the confirmation screen.
        /// </summary>
        private Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.IniciarOperacionResponse responseIniciar;
        private FirmaIdentidadViewModel _firma;

        private IMvxAsyncCommand _firmarCommand;
        private IMvxCommand visualizarClaveFirmaCommand;
        private IMvxCommand visualizarClaveSMSCommand;
        private bool claveFirmaVisible;
        private bool claveSMSVisible;
        private IMvxAsyncCommand reenviarSMSCommand;

        public override bool OcultarToolbarInferior => true;

        /// <summary>
        /// Acción que tiene que realizar este viewModel al pulsar el botón de atrás
        /// </summary>
        /// <returns></returns>
        public override async Task OnBackNavigation()
        {
            try
            {
                // Back navigation does not step back in the wizard; it asks for cancel
                // confirmation and closes the whole wizard only if the user agrees.
                bool cerrarDialogo = await RequestCancelConfirmationFromUser(GetLocalizedSharedText("WizardCancelMessage"), GetLocalizedSharedText("WizardCancelTitle"), GetLocalizedSharedText("WizardCancelYes"), GetLocalizedSharedText("WizardCancelNo"));
                if (cerrarDialogo)
                {
                    await _navigationService.ChangePresentation(new CloseWizardPresentationHint(false));
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }
        /// <summary>
        /// Constructor del ViewModel de Firma
        /// </summary>
        public AgregarMetodoAhorroRedondeoFirmaViewModel() : base() { }

        /// <summary>
        /// Método de Inicialización del ViewModel y los Parámetros.  
        /// Inicializa la el título y los campos necesarios de las cabeceras de los datos del ViewModel de Firma.
        /// </summary>
        /// <returns></returns>
        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                // IsBusy stays true for the whole pause and the start call, so the screen is
                // blocked until signing data exists.
                IsBusy = true;
                Title = GetLocalizedText("Title");
                await Task.Delay(1000);
                await InicializarOperacion();
            }
            catch (Exception ex)
            {
                // The true flag here differs from the false used by the command handlers, so
                // start-up failures are handled more strictly than failures after a user action.
                await HandleTalvotixError(ex, true);
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Propiedad pública del ViewModel de la Firma 
        /// </summary>
        public FirmaIdentidadViewModel Firma
        {
            get { return _firma; }
            set { SetProperty(ref _firma, value); }
        }

        /// <summary>
        /// Comando de la acción Firmar
        /// </summary>
        public IMvxAsyncCommand FirmarCommand => _firmarCommand ?? (_firmarCommand = new MvxAsyncCommand(async () => await ExecuteFirmarCommand(), () => CanExecuteFirmarCommand()));


        /// <summary>
        /// Acción que ejecuta el comando Firmar
        /// </summary>
        /// <returns></returns>
        async Task ExecuteFirmarCommand()
        {
            try
            {
                IsBusy = true;
                // A null result means signing did not finish; no finalise call is made and the
                // user stays on this screen.
                var resultado = await Firma.Firmar();
                if (resultado != null)
                {
                    await OnFinalizarFirmarOk(resultado);
                }
            }
            catch (FirmaIdentidadException ex)
            {
                // Signing itself failed, so Firma gets a callback that still sends the finalise
                // request, letting the server settle the operation with its error state.
                var _operativasMetasManager = Mvx.IoCProvider.Resolve<IOperativasMetasManager>();
                var request = ex.OperacionFirmaFinalizar.ToServiceRequest();
                await Firma.OnFinalizarFirmarError(async () => await _operativasMetasManager.FinalizarCreacionRedondeoTarjeta(request), Title);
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

        bool CanExecuteFirmarCommand()
        {
            // False until InicializarOperacion has built Firma, so the command cannot run before
            // the operation has started.
            return Firma != null && Firma.CanExecuteFirmar();
        }

        /// <summary>
        /// Action para inicializar la operacion de Firma
        /// </summary>
        public async Task InicializarOperacion()
        {
            var operativasMetasManager = Mvx.IoCProvider.Resolve<IOperativasMetasManager>();

            // Only the first new round-up is sent, even if the list holds more; the summary screen
            // also reads only the first.
            var ahorroRedondeo1 = this.InputParameter?.NuevoAhorrosRedondeo.FirstOrDefault();

            // FechaComienzo and FactorMultiplicador are read without null checks, so a missing
            // input or empty list throws here, and Initialize catches it.
            var request = new IniciarCreacionRedondeoTarjetaRequest()
            {
                FechaComienzo = ahorroRedondeo1.FechaComienzo,
                IbanCuentaMetasDestino = ahorroRedondeo1?.CuentaMetasDestinoIban,
                IdMeta = this.InputParameter.Meta.Id,
                NombreUsuario = App.Usuario.NombreCompleto,
                PanTarjetasOrigen = ahorroRedondeo1?.PanTarjetasOrigen,
                FactorMultiplicador = ahorroRedondeo1.FactorMultiplicador
            };

            responseIniciar = await operativasMetasManager.IniciarCreacionRedondeoTarjeta(request);

            // On a start error no signing UI is built and the user goes straight to the
            // confirmation screen with HasError set.
            if (responseIniciar.Error)
            {
                await _navigationService.Navigate<AgregarMetodoAhorroRedondeoConfirmacionViewModel, AgregarMetodoAhorroRedondeoConfirmacionViewModelArgs>(new AgregarMetodoAhorroRedondeoConfirmacionViewModelArgs()
                {
                    HasError = true,
                    TarjetasAsociadas = this.InputParameter?.TarjetasAsociadas,
                    Flat = this.InputParameter.Flat,
                    IdOperacion = responseIniciar.IdOperacion,
                    Meta = this.InputParameter.Meta
                });
            }
            else
            {
                var firmaOperacionIniciar = new OperacionFirmaIniciar(responseIniciar);
                // Firma is assigned before its commands are wired, so CanExecuteFirmarCommand can
                // see it as soon as the signing UI binds to FirmarCommand.
                Firma = FirmaIdentidadViewModel.GetInstance(firmaOperacionIniciar, GetLocalizedText("Continuar"), GetLocalizedText("Firma"));
                // The signing control runs this view model's commands, so finalising, navigation
                // and busy state stay here.
                Firma.FirmarCommand = FirmarCommand;
                Firma.ReenviarSMSCommand = ReenviarSMSCommand;
                // Runs last, once the commands are in place, so whatever it triggers already has
                // working sign and resend actions.
                await Firma.InicializarFirma();

            }
        }

        /// <summary>
        /// Acción al finalizar la firma de la Operación
        /// </summary>
        /// <param name="operacionFirmaFinalizar"></param>
        /// <returns></returns>
        public async Task OnFinalizarFirmarOk(OperacionFirmaFinalizar operacionFirmaFinalizar)
        {
            try
            {
                IsBusy = true;
                var _operativasMetasManager = Mvx.IoCProvider.Resolve<IOperativasMetasManager>();
                var request = operacionFirmaFinalizar.ToServiceRequest();
                var response = await _operativasMetasManager.FinalizarCreacionRedondeoTarjeta(request);

                // Every state except Aceptada, including pending or unknown states, counts as an
                // error.
                var hasError = response.EstadoFirma != EstadoFirmaOperacionesMeta.Aceptada;

                if (!hasError)
                {
                    // Private data is cleared only after an accepted signature; if signing fails
                    // it stays on the device.
                    var fileService = Mvx.IoCProvider.Resolve<IFileService>();
                    fileService.DeletePrivateData();
                }

                // The goal's round-up list is replaced by the new one only when the signature was
                // accepted, so the goal passed on shows only round-ups that were created.
                if (!hasError)
                {
                    this.InputParameter.Meta.MetodosAhorroAsociados.RedondeosTarjeta = InputParameter?.NuevoAhorrosRedondeo;
                }

                await _navigationService.Navigate<AgregarMetodoAhorroRedondeoConfirmacionViewModel, AgregarMetodoAhorroRedondeoConfirmacionViewModelArgs>(new AgregarMetodoAhorroRedondeoConfirmacionViewModelArgs()
                {
                    HasError = hasError,
                    TarjetasAsociadas = this.InputParameter?.TarjetasAsociadas,
                    IdOperacion = responseIniciar.IdOperacion,
                    Meta = this.InputParameter.Meta,
                    Flat = this.InputParameter.Flat
                });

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

        /// <summary>
        /// Comando para la Visualización de la Clave de Firma
        /// </summary>
        public IMvxCommand VisualizarClaveFirmaCommand => visualizarClaveFirmaCommand ?? (visualizarClaveFirmaCommand = new MvxCommand(ExecuteVisualizarClaveFirmaCommand));

        /// <summary>
        /// Acción para Visualizar la Clave de Firma
        /// </summary>
        /// <returns></returns>
        void ExecuteVisualizarClaveFirmaCommand()
        {
            // Only flips the flag; the view decides how to show or hide the key.
            ClaveFirmaVisible = !ClaveFirmaVisible;
        }


        /// <summary>
        /// Comando para la Visualización de la Clave de Firma por SMS
        /// </summary>
        public IMvxCommand VisualizarClaveSMSCommand => visualizarClaveSMSCommand ?? (visualizarClaveSMSCommand = new MvxCommand(ExecuteVisualizarClaveSMSCommand));

        /// <summary>
        /// Acción para Visualizar la Clave de Firma por SMS
        /// </summary>
        /// <returns></returns>
        void ExecuteVisualizarClaveSMSCommand()
        {
            ClaveSMSVisible = !ClaveSMSVisible;
        }


        /// <summary>
        /// Propiedad pública para controlar si se hace visible o no la Clave de Firma
        /// </summary>
        public bool ClaveFirmaVisible
        {
            get => claveFirmaVisible;
            set => SetProperty(ref claveFirmaVisible, value);
        }


        /// <summary>
        /// Propiedad pública para controlar si se hace visible o no la Clave de Firma por SMS
        /// </summary>
        public bool ClaveSMSVisible
        {
            get => claveSMSVisible;
            set => SetProperty(ref claveSMSVisible, value);
        }

        /// <summary>
        /// Comando que invoca la acción de reenviar el SMS de firma
        /// </summary>
        public IMvxAsyncCommand ReenviarSMSCommand => reenviarSMSCommand ?? (reenviarSMSCommand = new MvxAsyncCommand(async () => await ExecuteReenviarSMSCommand()));

        /// <summary>
        /// Acción que ejecuta la lógica de negocio al reenviar el SMS de firma
        /// </summary>
        /// <returns></returns>
        async Task ExecuteReenviarSMSCommand()
        {
            try
            {
                IsBusy = true;
                // A short delay after setting IsBusy, before Firma.ReenviarSMS is called.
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

        /// <summary>
        /// Acción que el wizard ejecutará cuando se invoca el método PulsarCancelar
        /// </summary>
        /// <returns></returns>
        public override async Task<bool> OnCancelRequested()
        {
            // Returns true only when the user confirms and the presentation change succeeds; if
            // the user declines, the change is never tried.
            var cerrarWizard = await RequestCancelConfirmationFromUser(GetLocalizedSharedText("WizardCancelMessage"), GetLocalizedSharedText("WizardCancelTitle"), GetLocalizedSharedText("WizardCancelYes"), GetLocalizedSharedText("WizardCancelNo"));
            var changetPresentation = true;
            if (cerrarWizard)
            {
                changetPresentation = await _navigationService.ChangePresentation(new CloseWizardPresentationHint(false));
            }
            return cerrarWizard && changetPresentation;
        }
    }
}
