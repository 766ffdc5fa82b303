/*
 * Names, by its Guid, the payment operation to delete.
 */
using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Impuestos
{
    public class BorrarPagoTasasTributosRecibosRequest
    {
        public Guid IdOperacion { get; set; }
    }
}
