/*
 * Identifies by Guid the credit-card-to-account transfer to start.
 */
using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.Traspasos
{
    public class IniciarOperacionTarjetaCreditoToCuentaRequest
    {
        public Guid IdOperacion { get; set; }
    }
}
