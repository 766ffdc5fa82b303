/*
 * Fund orders list plus a VerMas boolean, the same shape as the external funds listing.
 */
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos
{
    public class GetOrdenesFondosResponse
    {
        public IEnumerable<OrdenesFondosDto> OrdenesFondos { get; set; }
		public bool VerMas { get; set; }
	}
}
