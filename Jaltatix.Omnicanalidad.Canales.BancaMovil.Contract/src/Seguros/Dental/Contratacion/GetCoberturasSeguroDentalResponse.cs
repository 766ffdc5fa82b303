/*
 * Lists the dental coverages as plain strings on top of the base response.
 */
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Dental.Contratacion
{
    public class GetCoberturasSeguroDentalResponse : BaseApiResponse
    {
        public List<string> Coberturas { get; set; } = default!;
    }
}
