/*
 * Response returning goals as Meta items together with SaldosCuentaMetas balance entries.
 */
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.Consulta
{
    public class ObtenerMetasResponse : BaseApiResponse
    {
        public IEnumerable<Meta> Metas { get; set; }

        public IEnumerable<SaldosCuentaMetas> SaldosCuentaMetas { get; set; }
    }
}
