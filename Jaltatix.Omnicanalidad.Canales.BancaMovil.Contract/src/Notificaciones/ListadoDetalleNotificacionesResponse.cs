using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Notificaciones
{
	/// <summary>
	/// Representa la estructura de respuesta del metodo NotificacionesController/ListadoDetalleNotificaciones.
	/// </summary>
	public class ListadoDetalleNotificacionesResponse
	{
		/// <summary>
		/// Subscription settings, grouped per notification detail.
		/// </summary>
		public List<DetalleNotificacion> AjustesSuscripcion { get; set; }
    }
}
