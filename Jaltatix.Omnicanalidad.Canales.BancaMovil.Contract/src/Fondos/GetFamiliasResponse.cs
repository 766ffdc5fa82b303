/*
 * Returns the fund families. Each FamiliaDto pairs a numeric Id with a Texto string.
 */
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos
{
    public class GetFamiliasResponse
    {
        public IEnumerable<FamiliaDto> Familias { get; set; }
	}
    public class FamiliaDto
    {
		public int Id { get; set; }
		public string Texto { get; set; }
	}
}
