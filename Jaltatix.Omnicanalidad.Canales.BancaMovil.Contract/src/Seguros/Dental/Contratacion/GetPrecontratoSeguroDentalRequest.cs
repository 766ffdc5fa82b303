/*
 * Asks for the pre-contract of the operation with this IdOperacion.
 */
using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Dental.Contratacion
{
    public class GetPrecontratoSeguroDentalRequest
    {
        public Guid IdOperacion { get; set; }
    }
}
