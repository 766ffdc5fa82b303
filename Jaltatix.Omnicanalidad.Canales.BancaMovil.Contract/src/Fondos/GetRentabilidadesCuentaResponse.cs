/*
 * Returns of an account: one block of account-level data plus a sequence of per-fund data.
 */
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos
{
    public class GetRentabilidadesCuentaResponse: BaseApiResponse
    {
        public RentabilidadesCuentaDatosDto DatosCuenta { get; set; }
        public IEnumerable<RentabilidadesFondosDatosDto> DatosFondos { get; set; }
	}
}
