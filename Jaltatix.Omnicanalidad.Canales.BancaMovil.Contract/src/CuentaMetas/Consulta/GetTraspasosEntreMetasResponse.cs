/*
 * Response listing transfers between goals as a sequence of TraspasoEntreMetas.
 */
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.Consulta
{
    public class GetTraspasosEntreMetasResponse : BaseApiResponse
    {
        public IEnumerable<TraspasoEntreMetas> Traspasos { get; set; }
    }
}
