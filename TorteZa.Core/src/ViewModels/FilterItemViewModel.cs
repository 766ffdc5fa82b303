/*
 * Holds one filter option for a map category and publishes a FilterClickedMessage whenever
 * Seleccionado actually changes value; assigning the value it already has publishes nothing. The
 * messenger is resolved from the IoC container in the constructor, so the container must be ready
 * before any instance is created.
 */
using TorteZa.Core.Messages;
using TorteZa.Core.Models;
using MvvmCross;
using MvvmCross.Plugin.Messenger;

namespace TorteZa.Core.ViewModels
{
    public class FilterItemViewModel
    {
        #region Variables privadas, propiedades

        IMvxMessenger _messenger;

        public string Nombre { get; set; }
        public string Detalle { get; set; }
        public TipoMapaCategoria Tipo { get; set; }

        public bool Deshabilitado { get; set; } = false;

        bool _Seleccionado;
        public bool Seleccionado
        {
            get { return _Seleccionado; }
            set
            {
                if (_Seleccionado != value)
                {
                    _Seleccionado = value;
                    _messenger.Publish(new FilterClickedMessage(this));
                }
            }
        }
        #endregion

        public FilterItemViewModel()
        {
            _messenger = Mvx.IoCProvider.Resolve<IMvxMessenger>();
        }
    }
}
