/*
 * Drives the public welcome step of a wizard. Initialization shows a busy state, loads a localized
 * title and an image, and records an analytics state built from the Flat carried in the input
 * parameter. The yes command logs an onboarding audit event and shows a confirmation dialog; only
 * on confirmation does it navigate to the client-data form, passing that same Flat along. The no
 * command closes the whole wizard through a presentation hint. Errors go to HandleTalvotixError,
 * with true from initialization and false from the commands.
 */
using TorteZa.Core.Services;

namespace TorteZa.Core.ViewModels
{
    public class AltaTalvotixDirectoWelcomePublicaViewModel : BaseReturnableWizardViewModel<AltaTalvotixDirectoWelcomePublicaViewModelArgs>
    {
        private byte[] _rutaImagen;
        protected override bool IsNonReturnableCheckpoint => false;
        public AltaTalvotixDirectoWelcomePublicaViewModel()
        {
        }

        /// <summary>
        /// Base initialization is awaited before anything else, and the finally block clears IsBusy
        /// whether loading succeeds or throws.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");
                // The image arrives as bytes and is assigned through the property, so SetProperty
                // notifies bound views.
                RutaImagen = await ObtenerImagen("altatalvotixdirectowelcome");
                var deviceInfoService = Mvx.IoCProvider.Resolve<INotificationDeviceInfoService>();
                deviceInfoService.GetDeviceId();
                // Analytics is recorded last, so it is skipped if any earlier step throws.
                AltaIBDInicioFlat();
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

        #region Bindings
        /// <summary>
        /// Returns null, so this override supplies no data layer; this screen's analytics go
        /// through TrackState in AltaIBDInicioFlat instead.
        /// </summary>
        public override Dictionary<string, string> GenerarDataLayer()
        {
            return null;
        }

        public byte[] RutaImagen
        {
            get
            {
                return _rutaImagen;
            }
            set
            {
                SetProperty(ref _rutaImagen, value);
            }
        }

        MvvmCross.Commands.IMvxAsyncCommand _responderSiCommand;
        /// <summary>
        /// The command is built on first access and cached in the field, so every binding gets the
        /// same instance.
        /// </summary>
        public MvvmCross.Commands.IMvxAsyncCommand ResponderSiCommand =>
           _responderSiCommand ?? (_responderSiCommand = new MvvmCross.Commands.MvxAsyncCommand(
           async () =>
           {
               await ExecuteResponderSiCommand();
           }
           ));

        private async Task ExecuteResponderSiCommand()
        {
            try
            {
                // The audit event is registered without being awaited before the dialog opens.
                Mvx.IoCProvider.Resolve<JaltatixManagers.IEventoManager>().RegistrarEventoOnboarding(Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Auditoria.EventoAuditoriaEnum.PublicoOfertaCaptConfirmarContinuar).LogExceptions();

                var respuestaDialogo = await _navigationService.ShowConfirmationDialogAsync(
                    GetLocalizedText("TenerPreparadoDescripcion"),
                    GetLocalizedText("TenerPreparadoTitulo"),
                    GetLocalizedText("Continuar"),
                    GetLocalizedText("Salir"),
                    "ic_info_nodata",
                    ConfirmationButtonStyle.Azul,
                    ConfirmationButtonStyle.Blanco,
                    cancelButtonIsVisible: false,
                    doubleButton: false,
                    mensajeIsVisible: false,
                    showedByBottomSheet: false,
                    textMensajeAligment: TextMensajeAligment.Left);

                // Any answer other than confirmation leaves the user on this screen without
                // navigating.
                if (respuestaDialogo)
                {
                    // The null-conditional on InputParameter means a missing input hands the form
                    // a null Flat rather than throwing.
                    var arg = new AltaTalvotixDirectoFormularioDatosClienteViewModelArgs()
                    {
                        Flat = InputParameter?.Flat
                    };
                    await _navigationService.Navigate<AltaTalvotixDirectoFormularioDatosClienteViewModel, AltaTalvotixDirectoFormularioDatosClienteViewModelArgs>(arg);
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        MvvmCross.Commands.IMvxAsyncCommand _responderNoCommand;
        public MvvmCross.Commands.IMvxAsyncCommand ResponderNoCommand =>
           _responderNoCommand ?? (_responderNoCommand = new MvvmCross.Commands.MvxAsyncCommand(
           async () =>
           {
               await ExecuteResponderNoCommand();
           }
           ));

        private async Task ExecuteResponderNoCommand()
        {
            try
            {
                // IsBusy is raised here and always cleared in finally, even if closing the wizard
                // throws.
                IsBusy = true;

                _navigationService.ChangePresentation(new Presenters.CloseWizardPresentationHint());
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

        #endregion Bindings


        #region Métodos privados
        private void AltaIBDInicioFlat()
        {
            // Subsections are padded to six positions with empty strings. Transaction ID and
            // origin are null when there is no input parameter or no Flat.
            TrackState(new AdobeAnalyticsService.DataLayerBuilder()
                .WithSubsections("talvotix directo", "alta", "bienvenida", "", "", "")
                .WithProcessType("talvotix directo")
                .WithProcessName("alta")
                .WithTransactionID(InputParameter?.Flat?.TransactionId)
                .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                .Build());
        }
        #endregion
    }
}
