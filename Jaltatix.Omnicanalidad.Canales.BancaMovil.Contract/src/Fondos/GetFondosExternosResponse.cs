/*
 * External funds list plus a VerMas boolean, the same shape the fund orders listing uses.
 */
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos
{
    public class GetFondosExternosResponse
    {
        public IEnumerable<FondoExternoDto> FondosExternos { get; set; }
		public bool VerMas { get; set; }
	}
}
