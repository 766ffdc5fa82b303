/*
 * Shows the title and duration of the selected tutorial video and, when the user confirms, asks
 * the videos manager to tag that video as a favourite. Initialize copies the title, duration and
 * id out of the navigation arguments, and the add command later sends only that stored id. It then
 * opens the confirmation screen if the response is not rejected, or the error screen if it is;
 * both get EsAgregar set to true. Cancel and back navigation both close this view model through
 * the same command.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Configuracion.VideosTutoriales;
using TorteZa.Core.JaltatixManagers;
using MvvmCross;
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Navigation arguments carrying the chosen video item; Initialize reads its Titulo, Duracion
    /// and Id.
    /// </summary>
    public class AsiDeFacilAgregarFavoritoViewModelArgs : BaseViewModelArgs
    {
        public VideosTutorialesItemViewModel VideoTutorial { get; set; }
    }


    public class AsiDeFacilAgregarFavoritoViewModel : BaseReturnableWizardViewModel<AsiDeFacilAgregarFavoritoViewModelArgs>
    {
        /// <summary>
        /// Set only in Initialize and used as the single VideoId in the favourite request; it stays
        /// 0 if Initialize throws before reaching the assignment.
        /// </summary>
        private int IdVideo;
        private string _titulo;
        private string _duracion;
        private IMvxAsyncCommand _añadirVideoFavorito;

        private IMvxAsyncCommand _cancelarCommand;

        protected override bool IsNonReturnableCheckpoint => false;
        public override bool UsarAspaParaCancelar => false;
        public override bool UsarSoloFlechaAtras => true;
        public AsiDeFacilAgregarFavoritoViewModel()
        {
        }

        /// <summary>
        /// The base class initializes first, then the fields are filled. IsBusy is cleared in
        /// finally, so it resets whether the copy succeeds or fails.
        /// </summary>
        public override async Task Initialize()
        {
          await base.Initialize();

            try
            {
                IsBusy = true;
                Title = GetLocalizedText(nameof(Title));
                // A null title becomes an empty string, so the bound view never receives null.
                Titulo = ((InputParameter?.VideoTutorial.Titulo != null) ? InputParameter.VideoTutorial.Titulo : string.Empty);
                // A null duration and an empty duration both end up as an empty string.
                Duracion = (!string.IsNullOrEmpty(InputParameter.VideoTutorial.Duracion)) ? InputParameter.VideoTutorial.Duracion : string.Empty;
                IdVideo = InputParameter.VideoTutorial.Id;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, true, "Client Operation", string.Empty, -1, "https://www.bank.example/forms/informacion");
            }

            finally
            {
                IsBusy = false;
            }
        }

        public string Titulo { get => _titulo; set => SetProperty(ref _titulo, value); }
        public string Duracion { get => _duracion; set => SetProperty(ref _duracion, value); }

        /// <summary>
        /// Created on first access and cached in the field, so every binding gets the same command
        /// instance.
        /// </summary>
        public IMvxAsyncCommand AñadirVideoFavorito => _añadirVideoFavorito
        ?? (_añadirVideoFavorito = new MvxAsyncCommand(
                async () => await ExecuteAñadirVideoFavorito(),
                () => CanExecuteAñadirVideoFavorito()));

        /// <summary>
        /// Builds a request whose list holds exactly one entry tagging IdVideo as Favorito. The
        /// manager is resolved from the IoC container on each run. Any exception, whether from
        /// resolving, the call or navigation, is passed to the shared handler, and the user stays
        /// on this screen.
        /// </summary>
        private async Task ExecuteAñadirVideoFavorito()
        {
            try
            {
                List<SetearVideosTutoriales> _listaEtiqueta = new List<SetearVideosTutoriales>() { new SetearVideosTutoriales() { VideoId = this.IdVideo, EtiquetaVideo = EtiquetaVideo.Favorito } };
                SetearEtiquetadoVideoRequest request = new SetearEtiquetadoVideoRequest()
                {
                    SetearVideos = _listaEtiqueta
                };
                IVideosTutorialesManager _videosTutorialesManager = Mvx.IoCProvider.Resolve<IVideosTutorialesManager>();
                var response = await _videosTutorialesManager.SetearEtiquetadoVideo(request);

                // Only the Rejected flag decides the branch. Either way the next screen gets
                // EsAgregar = true, so it shows its 'add' wording rather than its 'remove'
                // wording.
                if (!response.Rejected)
                {
                    AsiDeFacilConfirmacionViewModelArgs vmArgs = new AsiDeFacilConfirmacionViewModelArgs()
                    {
                        EsAgregar = true
                    };
                    await _navigationService.Navigate<AsiDeFacilConfirmacionViewModel, AsiDeFacilConfirmacionViewModelArgs>(vmArgs);
                }
                else
                {
                    AsiDeFacilErrorViewModelArgs vmArgs = new AsiDeFacilErrorViewModelArgs()
                    {
                        EsAgregar = true
                    };
                    await _navigationService.Navigate<AsiDeFacilErrorViewModel,AsiDeFacilErrorViewModelArgs>(vmArgs);
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", string.Empty, -1, "https://www.bank.example/forms/informacion");
            }
        }
        /// <summary>
        /// Always true, so the add button is never disabled by this check.
        /// </summary>
        private bool CanExecuteAñadirVideoFavorito()
        {
            return true;
        }

        public IMvxAsyncCommand CancelarCommand => _cancelarCommand
           ?? (_cancelarCommand = new MvxAsyncCommand(
                async () => await ExecuteCancelarCommand(),
                () => CanExecuteCancelarCommand()));

        /// <summary>
        /// Closes this view model and returns to whatever screen opened it.
        /// </summary>
        private async Task ExecuteCancelarCommand()
        {
            try
            {
                await _navigationService.Close(this);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", string.Empty, -1, "https://www.bank.example/forms/informacion");
            }
        }
        private bool CanExecuteCancelarCommand()
        {
            return true;
        }

        /// <summary>
        /// Runs the cancel command, so the back arrow and cancel lead to the same close.
        /// </summary>
        public override async Task OnBackNavigation()
        {
            await CancelarCommand.ExecuteAsync();
        }
    }
}
