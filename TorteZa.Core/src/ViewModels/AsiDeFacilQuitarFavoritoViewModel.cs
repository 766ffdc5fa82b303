/*
 * Confirmation screen for taking one tutorial video out of the user's favourites. Initialize
 * copies the title, duration and id from the VideoTutorial passed in the arguments.
 * QuitarVideoFavorito sends a request through IVideosTutorialesManager that tags that id as
 * NoFavorito. It then opens the confirmation screen or the error screen depending on
 * response.Rejected, passing EsAgregar false either way. CancelarCommand and the back arrow close
 * the screen without sending anything.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Configuracion.VideosTutoriales;
using TorteZa.Core.JaltatixManagers;
using MvvmCross;
using MvvmCross.Commands;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Carries the list item chosen on the main tutorials screen.
    /// </summary>
    public class AsiDeFacilQuitarFavoritoViewModelArgs : BaseViewModelArgs
    {
        public VideosTutorialesItemViewModel VideoTutorial { get; set; }
    }
    public class AsiDeFacilQuitarFavoritoViewModel : BaseReturnableWizardViewModel<AsiDeFacilQuitarFavoritoViewModelArgs>
    {
        /// <summary>
        /// Set in Initialize from the item's Id. It is the only value from this screen that goes
        /// into the request.
        /// </summary>
        private int IdVideo;
        private string _titulo;
        private string _duracion;
        private IMvxAsyncCommand _quitarVideoFavorito;
        private IMvxAsyncCommand _cancelarCommand;

        protected override bool IsNonReturnableCheckpoint  => false;

        public override bool UsarAspaParaCancelar => false;

        public override bool UsarSoloFlechaAtras => true;

        public AsiDeFacilQuitarFavoritoViewModel()
        {
        }

        public async override Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");
                // A null title becomes an empty string. The ?. guards only InputParameter, so a
                // null VideoTutorial throws and is handled in the catch below.
                Titulo = InputParameter?.VideoTutorial.Titulo != null ? InputParameter.VideoTutorial.Titulo : string.Empty;
                // Both a null and an empty duration end up as an empty string.
                Duracion = !string.IsNullOrEmpty(InputParameter.VideoTutorial.Duracion) ?InputParameter.VideoTutorial.Duracion : string.Empty;
                IdVideo = InputParameter.VideoTutorial.Id;
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, true);
            }
            finally
            {
                IsBusy = false;
            }
        }

        #region Propiedades

        public string Titulo
        {
            get => _titulo;
            set
            {
                SetProperty(ref _titulo, value);
            }
        }

        public string Duracion
        {
            get => _duracion;
            set
            {
                SetProperty(ref _duracion, value);
            }
        }

        #endregion Propiedades

        #region Commands

        public IMvxAsyncCommand QuitarVideoFavorito => _quitarVideoFavorito ?? (_quitarVideoFavorito = new MvxAsyncCommand(async () => await ExecuteQuitarVideoFavorito(), () => CanExecuteQuitarVideoFavorito()));

        private async Task ExecuteQuitarVideoFavorito()
        {
            try
            {
                // Establecer los datos del video a etiquetar
                var VideosTutoriales = new List<SetearVideosTutoriales>
                {
                    new SetearVideosTutoriales
                    {
                    // The request takes a list, so a single video is wrapped in a one-element list
                    // tagged NoFavorito.
                    VideoId = IdVideo,
                    EtiquetaVideo = EtiquetaVideo.NoFavorito
                    }
                };
                var request = new SetearEtiquetadoVideoRequest
                {
                    SetearVideos = VideosTutoriales
                };

                // The manager is resolved from the IoC container on each run rather than stored in
                // a field.
                var response = await Mvx.IoCProvider.Resolve<IVideosTutorialesManager>().SetearEtiquetadoVideo(request);

                // A thrown exception skips both screens and goes to HandleTalvotixError instead.
                if (!response.Rejected)
                {
                    // EsAgregar false tells both result screens that this was a removal, not an
                    // addition.
                    var parametersVM = new AsiDeFacilConfirmacionViewModelArgs
                    {
                        EsAgregar = false
                    };

                    await _navigationService.Navigate<AsiDeFacilConfirmacionViewModel, AsiDeFacilConfirmacionViewModelArgs>(parametersVM);
                }
                else
                {
                    var parametersVM = new AsiDeFacilErrorViewModelArgs
                    {
                        EsAgregar = false
                    };

                    await _navigationService.Navigate<AsiDeFacilErrorViewModel, AsiDeFacilErrorViewModelArgs>(parametersVM);
                }
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e);
            }
        }

        /// <summary>
        /// Always true, so the command stays enabled.
        /// </summary>
        private bool CanExecuteQuitarVideoFavorito()
        {
            return true;
        }

        public IMvxAsyncCommand CancelarCommand => _cancelarCommand ?? (_cancelarCommand = new MvxAsyncCommand(async () => await ExecuteCancelarCommand(), () => CanExecuteCancelarCommand()));

        private async Task ExecuteCancelarCommand()
        {
            try
            {
                // Closes without calling the service, so the video's favourite tag stays as it
                // was.
                await _navigationService.Close(this);
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e);
            }
        }

        private bool CanExecuteCancelarCommand()
        {
            return true;
        }

        #endregion Commands

        public override async Task OnBackNavigation()
        {
            // Back navigation goes through CancelarCommand, so it uses the same close path and
            // error handling as the cancel button.
            await CancelarCommand.ExecuteAsync();
        }
    }
}
