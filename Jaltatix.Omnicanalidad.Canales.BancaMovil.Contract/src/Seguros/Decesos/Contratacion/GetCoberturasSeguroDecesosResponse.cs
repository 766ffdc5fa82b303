/*
 * Lists the funeral insurance coverages as plain strings on top of the base response.
 */
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Decesos.Contratacion
{
    public class GetCoberturasSeguroDecesosResponse : BaseApiResponse
    {
        public IEnumerable<string> Coberturas { get; set; } = default!;
    }
}
