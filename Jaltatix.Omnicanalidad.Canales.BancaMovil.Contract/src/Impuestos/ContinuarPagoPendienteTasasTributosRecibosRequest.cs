/*
 * Names, by its Guid, the pending payment operation to resume.
 */
using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Impuestos
{
    public class ContinuarPagoPendienteTasasTributosRecibosRequest
    {
        public Guid IdOperacion { get; set; }
    }
}
