/*
 * Identifies by Guid the operation whose PIN-query receipt is wanted.
 */
using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas
{
    public class GetJustificanteConsultarPinTarjetaRequest
    {
        public Guid IdOperacion { get; set; }
    }
}
