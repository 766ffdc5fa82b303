/*
 * Carries the per-product notification settings to apply, as ProductoNotificaciones items.
 */
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Notificaciones
{
	public class ModificarAjustesNotificacionesRequest
	{
		public IEnumerable<ProductoNotificaciones> Productos { get; set; }
    }
}
