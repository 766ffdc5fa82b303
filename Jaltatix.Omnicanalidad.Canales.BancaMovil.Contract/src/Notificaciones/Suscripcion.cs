/*
 * Ties a subscription identifier to its limits, each an AjusteNotificaciones name and values.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Notificaciones
{
    using System.Collections.Generic;

    public class Suscripcion
    {
        public string Identificador { get; set; }
        public List<AjusteNotificaciones> Limites { get; set; }
    }
}
