/*
 * Main tutorial-videos screen. Initialize loads every video from IVideosTutorialesManager and
 * turns each one into a VideosTutorialesItemViewModel. The full list is kept in _allVideos, while
 * ListadoVideos holds what is shown. SearchText narrows the shown list by a lower-cased title
 * match. FiltrarVideosCommand opens the filter screen and shows only favourites when "Favoritos"
 * comes back, and EliminarFiltroCommand restores the full list. Search and filter never combine:
 * each rebuilds ListadoVideos from _allVideos. Each item carries this screen's select and
 * favourite commands, which open the video, add-favourite or remove-favourite screens.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Configuracion.VideosTutoriales;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Models;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using System.Collections.ObjectModel;

namespace TorteZa.Core.ViewModels
{

    public class AsiDeFacilViewModelArgs : BaseViewModelArgs
    {
    }

    public class AsiDeFacilViewModel : BaseReturnableWizardViewModel<AsiDeFacilViewModelArgs>
    {
        /// <summary>
        /// Full unfiltered list, assigned only by LoadVideos. Every search and filter starts from
        /// it and builds a new list, so it is never shortened.
        /// </summary>
        private List<VideosTutorialesItemViewModel> _allVideos;
        private List<VideosTutorialesItemViewModel> _listadoVideos;
        private string _SearchText;
        private IMvxAsyncCommand _filtrarVideosCommand;
        private ObservableCollection<KeyValueString> _filtrosAplicados;
        private IMvxAsyncCommand<KeyValueString> _eliminarFiltroCommand;
        private IMvxAsyncCommand<VideosTutorialesItemViewModel> _selecionarFavoritoCommand;
        private IMvxAsyncCommand<VideosTutorialesItemViewModel> _seleccionarVideoCommand;

        protected override bool IsNonReturnableCheckpoint => false;

        public override bool UsarAspaParaCancelar => false;

        public override bool UsarSoloFlechaAtras => true;

        public AsiDeFacilViewModel()
        {
        }

        public async override Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;

                // Textos
                Title = GetLocalizedText("Title");

                // Any failure while loading goes to the catch below, and ListadoVideos stays
                // unset.
                await LoadVideos();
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

        private async Task LoadVideos()
        {
            var ObtenderVideosTutoriales = await Mvx.IoCProvider.Resolve<IVideosTutorialesManager>().ObtenerVideosTutoriales();

            List<VideosTutorialesItemViewModel> listadoVideos = new List<VideosTutorialesItemViewModel>();

            foreach (VideosTutoriales video in ObtenderVideosTutoriales.VideosTutoriales)
            {
                // Integer division and remainder split the duration. For example, 125 seconds
                // gives minutes 2 and seconds 5.
                int minutes = video.SegundosDuracion / 60; // Calcula los minutos
                int seconds = video.SegundosDuracion % 60; // Calcula los segundos restantes

                VideosTutorialesItemViewModel itemMenu = new VideosTutorialesItemViewModel
                {
                    Id = video.Id,
                    Titulo = video.Titulo,
                    Duracion = $"{minutes}:{seconds:D2} min", // Formatea el string
                    Enlace = video.Enlace,
                    Favorito = video.EtiquetaVideo == EtiquetaVideo.Favorito,
                    Orden = video.Orden,
                    SeleccionarFavoritoCommand = SelecionarFavoritoCommand,
                    SeleccionarVideoCommand = SeleccionarVideoCommand
                };
                listadoVideos.Add(itemMenu);
            }

            // Both fields point to the same list, so the screen first shows every video.
            ListadoVideos = _allVideos = listadoVideos;
        }

        public List<VideosTutorialesItemViewModel> ListadoVideos
        {
            get { return _listadoVideos; }
            set { SetProperty(ref _listadoVideos, value);}
        }

        public string SearchText
        {
            get { return _SearchText; }
            set
            {
                SetProperty(ref _SearchText, value);
                // ActualizarVideos is not awaited. Errors are handled inside it, and the list is
                // filtered again on every assignment, even when the text has not changed.
                ActualizarVideos(value);
            }
        }

        private async Task ActualizarVideos(string textToSearch)
        {
            try
            {
                // Null or empty search text restores the full list.
                if (string.IsNullOrEmpty(textToSearch))
                {
                    ListadoVideos = _allVideos;// Muestra la lista completa si el texto está vacío
                    return;
                }

                // Filtra la lista según el texto ingresado
                var textoEnMinusculas = textToSearch.ToLower();

                List<VideosTutorialesItemViewModel> videosFiltrados = _allVideos
                .Where(video => video.Titulo.ToLower().Contains(textoEnMinusculas))
                .ToList();

                // Actualiza la lista mostrada
                ListadoVideos = videosFiltrados;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        #region Commands

        public IMvxAsyncCommand FiltrarVideosCommand => _filtrarVideosCommand ?? (_filtrarVideosCommand = new MvxAsyncCommand(async () => await ExecuteFiltrarVideosCommand(), () => CanExecuteFiltrarVideosCommand()));

        private async Task ExecuteFiltrarVideosCommand()
        {
            try
            {
                try
                {
                    var parametersVM = new AsiDeFacilFiltrosViewModelArgs();
                    // Current filters are passed only when there is at least one, so the filter
                    // screen otherwise opens with the toggle off.
                    if (FiltrosAplicados != null && FiltrosAplicados.Any())
                    {
                        parametersVM.Filtros = FiltrosAplicados;
                    }

                    // Waits for the filter screen to close and takes the collection it returns.
                    var result = await _navigationService.Navigate<AsiDeFacilFiltrosViewModel, AsiDeFacilFiltrosViewModelArgs, ObservableCollection<KeyValueString>>(parametersVM);

                    if (result != null && result.Any())
                    {
                        // IsBusy is set only on this path, but the outer finally clears it on
                        // every path.
                        IsBusy = true;
                        FiltrosAplicados = result;

                        // Only a "Favoritos" key changes the list; any other key is stored but
                        // does not filter. The list is rebuilt from _allVideos, so an active
                        // search no longer narrows it, although SearchText keeps its text.
                        foreach (var filtro in result)
                        {
                            if (filtro.Key == "Favoritos")
                            {
                                var videosFiltrados = _allVideos
                                    .Where(video => video.Favorito)
                                    .ToList();

                                ListadoVideos = videosFiltrados;
                            }
                        }
                    }
                    else
                    {
                        // A null or empty result clears the stored filters.
                        FiltrosAplicados = null;
                        // Reinicia la lista a su valor original
                        ListadoVideos = _allVideos;
                    }
                }
                catch (Exception e)
                {
                    await HandleTalvotixError(e);
                }
            }
            finally
            {
                IsBusy = false;
            }
        }

        private bool CanExecuteFiltrarVideosCommand()
        {
            return true;
        }

        public ObservableCollection<KeyValueString> FiltrosAplicados
        {
            get => _filtrosAplicados;
            set
            {
                SetProperty(ref _filtrosAplicados, value);
            }
        }

        public IMvxAsyncCommand<KeyValueString> EliminarFiltroCommand => _eliminarFiltroCommand ?? (_eliminarFiltroCommand = new MvxAsyncCommand<KeyValueString>((filtro) => ExecuteEliminarFiltroCommand(filtro)));

        private async Task ExecuteEliminarFiltroCommand(KeyValueString eliminarFiltro)
        {
            try
            {
                // Does nothing until LoadVideos has filled _allVideos.
                if (_allVideos != null)
                {
                    // On Android the whole filter collection is dropped. Elsewhere only the tapped
                    // entry is removed. Either way the full list is shown again.
                    if (App.IsAndroid())
                    {
                        FiltrosAplicados = null;
                    }
                    else
                    {
                        FiltrosAplicados.Remove(eliminarFiltro);
                    }
                    ListadoVideos = _allVideos;
                }
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e);
            }
            finally
            {
                IsBusy = false;
            }
        }

        public IMvxAsyncCommand<VideosTutorialesItemViewModel> SelecionarFavoritoCommand => _selecionarFavoritoCommand ?? (_selecionarFavoritoCommand = new MvxAsyncCommand<VideosTutorialesItemViewModel>((videoTutorial) => ExecuteSelecionarFavoritoCommand(videoTutorial)));

        private async Task ExecuteSelecionarFavoritoCommand(VideosTutorialesItemViewModel videoTutorial)
        {
            // The item's current Favorito flag decides which screen opens. Nothing here changes
            // that flag, and the list is reloaded only by LoadVideos in Initialize.
            if (videoTutorial.Favorito)
            {
                var parametersVM = new AsiDeFacilQuitarFavoritoViewModelArgs
                {
                    VideoTutorial = videoTutorial
                };

                await _navigationService.Navigate<AsiDeFacilQuitarFavoritoViewModel, AsiDeFacilQuitarFavoritoViewModelArgs>(parametersVM);
            }
            else
            {
                var parametersVM = new AsiDeFacilAgregarFavoritoViewModelArgs
                {
                    VideoTutorial = videoTutorial
                };
                await _navigationService.Navigate<AsiDeFacilAgregarFavoritoViewModel, AsiDeFacilAgregarFavoritoViewModelArgs>(parametersVM);
            }
        }

        public IMvxAsyncCommand<VideosTutorialesItemViewModel> SeleccionarVideoCommand => _seleccionarVideoCommand ?? (_seleccionarVideoCommand = new MvxAsyncCommand<VideosTutorialesItemViewModel>((videoTutorial) => ExecuteSeleccionarVideoCommand(videoTutorial)));

        private async Task ExecuteSeleccionarVideoCommand(VideosTutorialesItemViewModel videoTutorial)
        {
            // Passes the whole item so the video screen can read its Enlace.
            var parametersVM = new AsiDeFacilVideoViewModelArgs
            {
                VideoTutorial = videoTutorial
            };

            await _navigationService.Navigate<AsiDeFacilVideoViewModel, AsiDeFacilVideoViewModelArgs>(parametersVM);
        }

        #endregion Commands
    }
}
