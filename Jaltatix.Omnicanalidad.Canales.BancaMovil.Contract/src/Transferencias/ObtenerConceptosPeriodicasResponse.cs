/*
 * Lists savings concepts for periodic transfers as ConceptoAhorroDto items.
 */
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Transferencias
{
    public class ObtenerConceptosPeriodicasResponse
    {
        public IEnumerable<ConceptoAhorroDto> ConceptosAhorro { get; set; }
    }
}
