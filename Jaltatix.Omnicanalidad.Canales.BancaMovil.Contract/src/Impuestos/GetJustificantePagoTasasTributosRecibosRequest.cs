/*
 * Names, by its Guid, the payment whose receipt is requested.
 */
using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Impuestos
{
    public class GetJustificantePagoTasasTributosRecibosRequest
    {
        public Guid IdOperacion { get; set; }
    }
}
