/*
 * Asks for the receipt of the operation with this IdOperacion.
 */
using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Decesos
{
    public class GetJustificanteSeguroDecesosRequest
    {
        public Guid IdOperacion { get; set; } = default!;
    }
}
