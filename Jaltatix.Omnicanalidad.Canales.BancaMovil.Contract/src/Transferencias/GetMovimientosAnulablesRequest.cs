/*
 * Asks for one page of cancellable movements for the given source accounts. Pagina selects the
 * page and NumeroElementos sets how many items it holds.
 */
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Transferencias
{
    public class GetMovimientosAnulablesRequest
    {
        public IEnumerable<string> CuentasOrigen { get; set; }

        public int Pagina { get; set; }

        public int NumeroElementos { get; set; }
    }    
}
