/*
 * Fund positions of an account, as a sequence of PosicionCuentaFondoDto.
 */
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos
{
    public class GetPosicionesCuentaFondoResponse
    {
        public IEnumerable<PosicionCuentaFondoDto> Fondos { get; set; }
	}
}
