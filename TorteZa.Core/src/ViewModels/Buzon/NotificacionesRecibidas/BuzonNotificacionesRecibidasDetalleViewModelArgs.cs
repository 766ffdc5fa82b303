/*
 * Defines the navigation arguments for a received-notification detail screen, carrying the
 * notification item the user picked.
 */
using MvvmCross.Commands;
using MvvmCross.Navigation;
using TorteZa.Core.ViewModels.Common;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Notificaciones;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Transferencias;
using MvvmCross.Exceptions;
using TorteZa.Core.Helpers;

namespace TorteZa.Core.ViewModels.Buzon.NotificacionesRecibidas
{
    public class BuzonNotificacionesRecibidasDetalleViewModelArgs : BaseViewModelArgs
    {
		/// <summary>
		/// The chosen list item; stays null unless the caller sets it before navigating.
		/// </summary>
		public NotificacionesRecibidasItemViewModel NotificacionSeleccionada { get; set; }
    }
}
