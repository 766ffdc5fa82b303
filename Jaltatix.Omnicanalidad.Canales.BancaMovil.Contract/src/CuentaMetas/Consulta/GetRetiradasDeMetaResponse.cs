/*
 * Response listing a goal's withdrawals as Retirada items, added to BaseApiResponse.
 */
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.Consulta
{
    public class GetRetiradasDeMetaResponse : BaseApiResponse
    {
        public IEnumerable<Retirada> Retiradas { get; set; }
    }
}
