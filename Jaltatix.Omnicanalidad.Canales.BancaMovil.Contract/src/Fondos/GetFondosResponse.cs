/*
 * Returns a sequence of FondoFamiliasDto in the FondosFamilias property.
 */
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos
{
    public class GetFondosResponse
    {
        public IEnumerable<FondoFamiliasDto> FondosFamilias { get; set; }
	}
}
