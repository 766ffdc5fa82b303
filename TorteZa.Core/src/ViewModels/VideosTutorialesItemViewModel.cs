/*
 * Bindable row model for one tutorial video. Each setter goes through SetProperty, so changes
 * raise notifications. AsiDeFacilViewModel fills it from the service data, with Duracion already
 * formatted as text and Favorito taken from the video's tag, and assigns the two commands so the
 * row can reach the owning screen. The same instance is then passed as VideoTutorial to the video,
 * add-favourite and remove-favourite screens.
 */
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels
{
    public class VideosTutorialesItemViewModel : ParcialBaseViewModel
    {
        private int _id;
        private string _titulo;
        private string _duracion;
        private string _enlace;
        private bool _favorito;
        private int _orden;
        /// <summary>
        /// No command is created here; both stay null until the owner assigns them.
        /// </summary>
        private IMvxAsyncCommand<VideosTutorialesItemViewModel> _seleccionarFavoritoCommand;
        private IMvxAsyncCommand<VideosTutorialesItemViewModel> _seleccionarVideoCommand;

        public int Id
        {
            get => _id;
            set => SetProperty(ref _id, value);
        }

        public string Titulo
        {
            get => _titulo;
            set => SetProperty(ref _titulo, value);
        }

        public string Duracion
        {
            get => _duracion;
            set => SetProperty(ref _duracion, value);
        }

        public string Enlace
        {
            get => _enlace;
            set => SetProperty(ref _enlace, value);
        }

        /// <summary>
        /// Decides which favourite screen the owning list opens for this row: remove when true, add
        /// when false.
        /// </summary>
        public bool Favorito
        {
            get => _favorito;
            set => SetProperty(ref _favorito, value);
        }

        /// <summary>
        /// Copied from the service's Orden value.
        /// </summary>
        public int Orden
        {
            get => _orden;
            set => SetProperty(ref _orden, value);
        }

        public IMvxAsyncCommand<VideosTutorialesItemViewModel> SeleccionarFavoritoCommand
        {
            get => _seleccionarFavoritoCommand;
            set => SetProperty(ref _seleccionarFavoritoCommand, value);
        }

        public IMvxAsyncCommand<VideosTutorialesItemViewModel> SeleccionarVideoCommand
        {
            get => _seleccionarVideoCommand;
            set => SetProperty(ref _seleccionarVideoCommand, value);
        }
    }
}
