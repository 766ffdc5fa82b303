/*
 * Names, by its Guid, the payment whose detail is requested.
 */
using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Impuestos
{
    public class GetDetallePagoTasasTributosRecibosImpuestoRequest
    {
        public Guid IdOperacion { get; set; }
    }
}
