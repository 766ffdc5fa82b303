/*
 * Bindable row for one subscription channel entry, holding its display name, product type and
 * notification type. ConfigurarOpcionCommand is never assigned here, so the owner must supply it,
 * and its type lets the command receive the row itself as its parameter.
 */
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Managers;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Notificaciones;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using Microsoft.Extensions.Logging;
using TorteZa.Core.Models;

namespace TorteZa.Core.ViewModels
{
    public class NotificacionesCanalSuscripcionViewModel : ParcialBaseViewModel
    {
        private string _nombre = string.Empty;
        public string Nombre
        {
            get { return _nombre; }
            set
            {
                SetProperty(ref _nombre, value);
            }
        }

        private TipoProducto _tipoProducto;
        public TipoProducto TipoProducto
        {
            get { return _tipoProducto; }
            set
            {
                SetProperty(ref _tipoProducto, value);
            }
        }

        private NotificacionesConfigurarTipo _tipoNotificacion;
        public NotificacionesConfigurarTipo TipoNotificacion
        {
            get { return _tipoNotificacion; }
            set
            {
                SetProperty(ref _tipoNotificacion, value);
            }
        }

        /// <summary>
        /// Settable so the owner can attach a command to each row. It stays null until assigned, so
        /// binding without it gives a row that does nothing.
        /// </summary>
        public IMvxAsyncCommand<NotificacionesCanalSuscripcionViewModel> ConfigurarOpcionCommand { get; set; }

    }
}
