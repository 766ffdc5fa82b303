/*
 * Returns the IdOperacion Guid that the later dental requests take.
 */
using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Dental.Contratacion
{
    public class GuardarProyectoSeguroDentalResponse : BaseApiResponse
    {
        public Guid IdOperacion { get; set; } = default!;
    }
}
