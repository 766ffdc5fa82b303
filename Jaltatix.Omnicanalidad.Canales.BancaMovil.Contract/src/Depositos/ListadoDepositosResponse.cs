/*
 * Returns the deposit list with its count and totals, on top of the BaseApiResponse members.
 */
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Depositos
{
    public class ListadoDepositosResponse: BaseApiResponse
    {
        public string NTotalIPFS { get; set; }
        public decimal? ImporteTotalPTA { get; set; }
        public decimal? ImporteTotalEUR { get; set; }
        public IEnumerable<Deposito> Depositos { get; set; }
    }
}
