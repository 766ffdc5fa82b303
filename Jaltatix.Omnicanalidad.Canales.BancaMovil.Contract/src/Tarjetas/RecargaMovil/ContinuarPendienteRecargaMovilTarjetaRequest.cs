/*
 * Identifies by Guid the pending mobile top-up to continue.
 */
using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.RecargaMovil
{
    public class ContinuarPendienteRecargaMovilTarjetaRequest
    {
        public Guid IdOperacion { get; set; }
    }
}
