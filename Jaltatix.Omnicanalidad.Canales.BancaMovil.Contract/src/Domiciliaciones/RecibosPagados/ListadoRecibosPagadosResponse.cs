/*
 * Returns the queried account and its list of paid receipts, plus the BaseApiResponse members.
 */
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Domiciliaciones.RecibosPagados
{
    public class ListadoRecibosPagadosResponse: BaseApiResponse
    {
        public string Cuenta { get; set; }
        public IEnumerable<DomiciliacionesRecibosPagadosData> RecibosPagados { get; set; }
    }
}
