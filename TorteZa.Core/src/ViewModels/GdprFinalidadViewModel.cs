/*
 * Wraps one GDPR purpose for binding: its key, HTML description, link, whether the user may change
 * it, and a three-state consent that re-checks an optional accept command whenever it changes.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Gdpr;
using TorteZa.Core.JaltatixManagers.Gdpr;
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels
{
    public class GdprFinalidadViewModel : ParcialBaseViewModel
    {

        public GdprFinalidadViewModel(string key, GdprEstadoConsentimiento? aceptado, string descripcion, string url, bool permiteModificar, IMvxAsyncCommand aceptarCommand = null)
            : base()
        {
            this.Key = key;
            // The description is kept as HTML content, and since ContenidoHtml has a private
            // setter it is fixed after construction.
            this.ContenidoHtml = descripcion;
            this.Url = url;
            // Consiente maps to true and NoConsiente to false; a null state or any other value
            // becomes null.
            this.Aceptado = aceptado switch
            {
                GdprEstadoConsentimiento.Consiente => true,
                GdprEstadoConsentimiento.NoConsiente => false,
                _ => null
            };

            this.PermiteModificar = permiteModificar;
            this.AceptarCommand = aceptarCommand;
        }

        public string Key { get; private set; }

        private bool? _aceptado;
        /// <summary>
        /// Setting Aceptado raises CanExecuteChanged on AceptarCommand when one was supplied, so a
        /// button bound to that command re-checks whether it can run after each answer.
        /// </summary>
        public bool? Aceptado { get => _aceptado; set { SetProperty(ref _aceptado, value); AceptarCommand?.RaiseCanExecuteChanged(); }  }

        private string _contenidoHtml;
        public string ContenidoHtml { get => _contenidoHtml; private set => SetProperty(ref _contenidoHtml, value); }
        public string Url { get; private set; }

        private bool _PermiteModificar;
        public bool PermiteModificar { get => _PermiteModificar; set => SetProperty(ref _PermiteModificar, value); }

        private IMvxAsyncCommand _AceptarCommand;
        public IMvxAsyncCommand AceptarCommand { get => _AceptarCommand; set => SetProperty(ref _AceptarCommand, value); }
    }
}
