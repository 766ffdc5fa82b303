/*
 * Identifies by Guid the mobile top-up to leave pending.
 */
using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.RecargaMovil
{
    public class DejarPendienteRecargaMovilRequest
    {
        public Guid IdOperacion { get; set; }
    }
}
